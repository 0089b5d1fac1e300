/*
 * Start page showing the news list. OnCreate inflates the bound layout, keeps its root for later
 * view insertion, adds both menus and starts the registration service when Google Play services
 * are available. OnResume opens a news item whose id came with the launch intent. On the first app
 * start it may ask about the video and then plays a hint animation: a screenshot of the nav menu
 * is inserted into the content, slid right and back, removed, and the list's logo is reloaded from
 * cache.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using Android.Gms.Common;
using Android.Support.V7.Widget;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.CrossCore.Platform;
using Cynevio.Android.Controls;
using Cynevio.ViewModels;
using Cynevio.ViewModels.News;
using Cynevio.Services;
using Cynevio.Android.Controls.ListViewWithHeader;
using Cynevio.Android.Receivers;
using Cynevio.Android.Utils;
using Cynevio.Utils;

namespace Cynevio.Android.Views
{
    [Activity]
    internal class NewsListView : BaseView
    {
        public const String HOCKEYAPP_APPID         = "YOUR_HOCKEYAPP_APP_ID";

        private View                                m_view_main_content;
        private MvxListViewWithHeader               m_news_list_view;
        private ImageView                           m_NavMenu_Screenshot;

        private int                                 m_DoubleTap_BackToClose_TimeInterval = 2000;
        private DateTime                            m_LastNewsList_BackPressed_TimeStamp;
        private bool                                m_DoubleTapped = false;
        /// <summary>
        /// Milliseconds, used both as the wait for the menu to close and as the length of each leg
        /// of the slide.
        /// </summary>
        private int                                 m_MenuAnimation_Duration = 500;

        /// <summary>
        /// Intent extra key holding the id of a news item to open.
        /// </summary>
        public static string                        m_Intent_Extra_NewsID = "NewsID";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The root is kept because the screenshot view is later inserted into it and removed
            // from it as a ViewGroup.
            m_view_main_content = this.BindingInflate(Resource.Layout.view_newslist, null);
            SetContentView(m_view_main_content);

            m_news_list_view    = m_view_main_content.FindViewById<MvxListViewWithHeader>(Resource.Id.news_list_view);
         
            AddNavigation();
            AddSideInfo();

            //GCM-Service
            if (IsPlayServicesAvailable())
            {
                var intent = new Intent(this, typeof(RegistrationIntentService));
                StartService(intent);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            if (Intent != null && Intent.Extras != null)
            {
                // An absent extra reads as 0 and nothing happens. The extra is removed before
                // dispatch, so a later resume with the same intent does not open the item again.
                int news_id = Intent.Extras.GetInt(m_Intent_Extra_NewsID, 0);
                if (news_id > 0)
                {
                    Intent.RemoveExtra(m_Intent_Extra_NewsID);
                    Mvx.Resolve<IPushHandlerService>().ShowNewsForPush(news_id);
                }
            }
        }

        protected override void OnFirstAppStart()
        {
            base.OnFirstAppStart();

            Mvx.Trace("first App Start!");
            // The flag is cleared before asking, so the dialog and the animation run only on this
            // first start.
            Cynevio.Utils.Settings.IsFirstAppStart = false;

            //Ask User for Show Videos
            if (!Cynevio.Utils.Settings.ShowVideoFailed)
            {
                // When ShowVideoFailed is set, the question is skipped; either answer stores the
                // choice and then starts the animation.
                var builder = new global::Android.App.AlertDialog.Builder(this);
                builder.SetMessage("Video bei jedem Start zeigen? Kann jederzeit in den App-Einstellungen geändert werden.");
                builder.SetPositiveButton("Ja", (s, ev) =>
                    {
                        Cynevio.Utils.Settings.ShowVideoEnable = true;
                        AnimateMenu();
                    });
                builder.SetNegativeButton("Nein", (s, ev) =>
                    {
                        Cynevio.Utils.Settings.ShowVideoEnable = false;
                        AnimateMenu();
                    });
                builder.Create().Show();
            }
            else            
                AnimateMenu();
        }

        public override void OnBackPressed()
        {
            // Back leaves only when this is the task's root activity; otherwise the press is
            // ignored.
            if (this.IsTaskRoot)
                base.OnBackPressed();
        }

        /// <summary>
        /// async void: the method returns to its caller at the await, and the rest runs 500 ms
        /// later on the captured UI context. The screenshot then slides from 0 to the animation
        /// width, and OnAnimationEndShow slides it back.
        /// </summary>
        public async void AnimateMenu()
        {
            //Close Navigation Menu
            if (m_Nav_Menu != null)
                m_Nav_Menu.ShowContent();

            //Wait until Menu was closed
            await Task.Delay(m_MenuAnimation_Duration);

            var bitmap = getScreenshot();
            var view = ViewHelper.GetViewFromBitmap(bitmap, this);
            AddScreenshotToView(view);
            m_NavMenu_Screenshot = view;

            TranslateAnimation animation = new TranslateAnimation(0.0f, getAnimationWidth(), 0.0f, 0.0f);
            animation.Duration = m_MenuAnimation_Duration;
            animation.Interpolator = new AccelerateDecelerateInterpolator();
            animation.AnimationEnd += OnAnimationEndShow;
            m_NavMenu_Screenshot.StartAnimation(animation);
        }

        private void AddScreenshotToView(ImageView Screenshot)
        {
            // The left margin is minus the logo width, e.g. -200 for a 200 pixel logo, which
            // shifts the screenshot left; index 0 makes it the first child of the content root.
            int logo_width = (int)Resources.GetDimension(Resource.Dimension.menu_logo_width) * -1;
            LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(Screenshot.LayoutParameters);
            param.SetMargins(logo_width, 0, 0, 0);
            Screenshot.LayoutParameters = param;

            ((ViewGroup)m_view_main_content).AddView( Screenshot, 0);
        }

        private Bitmap getScreenshot()
        {
            // Capture label menu (as it contains the headline image)
            int menu_height = ViewHelper.GetContentDimensions(this).Y - SupportActionBar.Height;
            // Both captures use the content height minus the action bar height, and width 0 keeps
            // each view's own width. The menu panel ends up to the left of the capture of the
            // whole sliding menu.
            Bitmap bitmap_label = ViewHelper.GetBitmapFromView(m_Nav_Menu.Menu, 0, menu_height);

            // Capture rest of the menu
            Bitmap bitmap_menu = ViewHelper.GetBitmapFromView(m_Nav_Menu, 0, menu_height);

            return ViewHelper.CombineBitmaps(bitmap_label, bitmap_menu);
        }

        private void OnAnimationEndShow(object obj, Animation.AnimationEndEventArgs args)
        {
            //move Screenshot back to right bounds
            TranslateAnimation animation = new TranslateAnimation(getAnimationWidth(), 0.0f, 0.0f, 0.0f);
            // The return leg runs from the animation width back to 0 over the same duration, with
            // the default interpolator.
            animation.Duration = m_MenuAnimation_Duration;
            animation.AnimationEnd += OnAnimationEndHide;
            m_NavMenu_Screenshot.StartAnimation(animation);
        }

        void OnAnimationEndHide(object obj, Animation.AnimationEndEventArgs args)
        {   
            // Posting defers the removal until the animation-end callback has returned, running it
            // on the UI thread that created the Handler.
            var handler = new Handler();
            handler.Post(() =>  
            {
                //remove screenshot
                ((ViewGroup)m_view_main_content).RemoveView(m_NavMenu_Screenshot);
                m_NavMenu_Screenshot = null;

                // load all picture from cache
                MvxStretchFitImageView logo = m_news_list_view.FindViewById<MvxStretchFitImageView>(Resource.Id.viewmanagers_logo);
                // The logo view may be absent from the list, so it is reloaded only when found.
                if (logo != null)
                    logo.LoadFromCache();
            });
        }

        private int getAnimationWidth()
        {
            try
            {
                // 70 % of the menu panel's width, e.g. 300 px gives 210. Any exception, such as a
                // null nav menu, gives 0, and the screenshot then does not move.
                return Convert.ToInt32(m_Nav_Menu.Menu.Width * 0.7);
            }
            catch
            {
                return 0;
            }
        }

        private bool IsPlayServicesAvailable()
        {
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            // Only ConnectionResult.Success counts; any other code skips the registration service.
            return ConnectionResult.Success == resultCode;
        }
    }
}
