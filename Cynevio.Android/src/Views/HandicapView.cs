/*
 * Activity for the handicap page: it shows its layout with both sliding menus.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Cynevio.Android.Views
{
    [Activity(
        Label = "Fans mit Handicap"
    )]
    internal class HandicapView : BaseView
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.view_handicap);
            AddNavigation();
            AddSideInfo();
        }
    }
}
