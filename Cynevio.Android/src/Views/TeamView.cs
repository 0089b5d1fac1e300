/*
 * Sets the team layout and adds the navigation and side info shared through BaseView. It has no
 * logic of its own.
 */
using Android.App;
using Android.OS;

namespace Cynevio.Android.Views
{
    /// <summary>
    /// Team page.
    /// </summary>
    [Activity]
    internal class TeamView : BaseView
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_team);
            AddNavigation();
            AddSideInfo();
        }
    }
}
