/*
 * Sets the Spielplan layout, adds the navigation and side info shared through BaseView, then calls
 * ScrollListToElement on the event list.
 */
using Android.App;
using Android.OS;

namespace Cynevio.Android.Views
{
    /// <summary>
    /// Spielplan page.
    /// </summary>
    [Activity]
    internal class EventView : BaseView
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_event);
            AddNavigation();
            AddSideInfo();
            ScrollListToElement(Resource.Id.event_list);
        }
    }
}
