/*
 * Sets the Tabelle layout, adds the navigation and side info shared through BaseView, then calls
 * ScrollListToElement on the table list.
 */
using Android.App;
using Android.OS;

namespace Cynevio.Android.Views
{
    /// <summary>
    /// Tabelle page.
    /// </summary>
    [Activity]
    internal class TableView : BaseView
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_table);
            AddNavigation();
            AddSideInfo();
            ScrollListToElement(Resource.Id.table_list);
        }
    }
}
