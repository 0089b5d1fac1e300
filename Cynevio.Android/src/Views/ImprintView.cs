/*
 * Sets the Impressum layout and adds the navigation and side info shared through BaseView. It has
 * no logic of its own.
 */
using Android.App;
using Android.OS;

namespace Cynevio.Android.Views
{
    /// <summary>
    /// Impressum page.
    /// </summary>
    [Activity]
    internal class ImprintView : BaseView
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_imprint);
            AddNavigation();
            AddSideInfo();
        }
    }
}
