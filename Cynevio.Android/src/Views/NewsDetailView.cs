/*
 * News detail page with both menus. Back asks the dispatcher for the news list view model instead
 * of finishing the activity, so both push-opened and normal pages return to the list.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.ViewModels;
using Cynevio.Utils;
using Cynevio.Android.Controls;
using Cynevio.ViewModels.News;
using Cirrious.CrossCore.Platform;

namespace Cynevio.Android.Views
{
    [Activity]
    internal class NewsDetailView : BaseView
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.view_newsdetail);
            AddNavigation();
            AddSideInfo();
        }

        public override void OnBackPressed()
        {
            //Back to News-List when back was pressed
            var request = new MvxViewModelRequest<NewsListViewModel>(null, null, MvxRequestedBy.UserAction);
            // base.OnBackPressed is not called, so this activity is not finished by the back key
            // itself.
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(request);
        }
    }
}
