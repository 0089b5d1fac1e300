/*
 * Live ticker page that refreshes its feeds on a timer while it is resumed and the list is near
 * the top. The timer runs between OnResume and OnPause. Scrolling past the second item stops it,
 * and scrolling back to the top restarts it, with m_Paused making the stop happen once per scroll
 * away.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using Cynevio.ViewModels.Ticker;

namespace Cynevio.Android.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    internal class TickerView : BaseView, AbsListView.IOnScrollListener
    {
        /// <summary>
        /// The interval comes from TickerViewModel.m_RefreshInterval in milliseconds; System.Timers
        /// raises Elapsed on a thread-pool thread, not on the UI thread.
        /// </summary>
        private System.Timers.Timer m_Refresh_Timer = new System.Timers.Timer(TickerViewModel.m_RefreshInterval);
        private bool m_Paused;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.view_ticker);  // this view was created
            AddNavigation();
            AddSideInfo();

            // set up Scroll Detection
            ListView listView = FindViewById<ListView>(Resource.Id.ticker_list_view);
            listView.SetOnScrollListener(this); // will trigger: OnScroll()
        }

        protected override void OnResume()
        {
            base.OnResume();

            m_Refresh_Timer.Start();
            // Each resume adds the handler once and each pause removes it, so one handler is
            // attached while the activity is resumed.
            m_Refresh_Timer.Elapsed += m_Refresh_Timer_Elapsed;
        }

        protected override void OnPause()
        {
            base.OnPause();
            m_Refresh_Timer.Stop();
            m_Refresh_Timer.Elapsed -= m_Refresh_Timer_Elapsed;
        }

        void m_Refresh_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ((TickerViewModel)ViewModel).RefreshFeeds();
        }

        private void PauseAutoRefresh()
        {
            if (m_Refresh_Timer.Enabled)
                m_Refresh_Timer.Stop();
        }

        private void ResumeAutoRefresh()
        {
            if (!m_Refresh_Timer.Enabled)
                m_Refresh_Timer.Start();
        }

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            // A firstVisibleItem of 0 or 1 counts as the top and restarts the timer. From 2 on,
            // the timer is stopped on the first call, and m_Paused skips the later calls.
            if (firstVisibleItem <= 1) //list is scrolled to the top (at least almost to the top)
            {
                m_Paused = false;
                ResumeAutoRefresh();
            }
            else if (!m_Paused) //user has started scrolling
            {
                m_Paused = true;
                PauseAutoRefresh();
            }
        }

        /// <summary>
        /// Required by IOnScrollListener; the scroll state is not used.
        /// </summary>
        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState) 
        {
        }
    }
}
