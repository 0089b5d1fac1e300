/*
 * Runs the fan radio page. Its buttons send play or stop intents to StreamingService. The service
 * can outlive the page, so it switches the buttons back through the static methods. The static
 * m_Shown points at the page created last, so those calls reach its views, or do nothing when no
 * page exists. On creation the buttons follow StreamingService.IsRadioStreaming, so a page
 * reopened while the stream plays shows Stop.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cynevio.Android.Services;

namespace Cynevio.Android.Views
{
    /// <summary>
    /// Fanradio: play and stop start StreamingService with the stream's address; the service
    /// switches the buttons through the static methods while the page is shown.
    /// </summary>
    [Activity]
    internal class RadioView : BaseView
    {
        public const string StreamUrl = "http://www.clubapp.example/radio/fanradio.mp3";

        private static RadioView m_Shown;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_radio);
            AddNavigation();
            AddSideInfo();
            m_Shown = this;
            FindViewById<Button>(Resource.Id.radio_play).Click += (sender, args) =>
            {
                // Play switches to the progress bar at once. Which button comes next is left to
                // the service's calls to HideProgressBar and ShowStopBtn or ShowPlayBtn.
                SetVisible(Resource.Id.radio_play, false);
                SetVisible(Resource.Id.radio_progress, true);
                SendToService(StreamingService.ActionPlay);
            };
            // Stop changes no view here; its button changes only when the service calls back.
            FindViewById<Button>(Resource.Id.radio_stop).Click += (sender, args) => SendToService(StreamingService.ActionStop);
            // The progress bar always starts hidden, whatever the stream state.
            HideProgressBar();
            if (StreamingService.IsRadioStreaming)
                ShowStopBtn();
            else
                ShowPlayBtn();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Cleared only while it still points here. If a newer page was created before this one
            // is destroyed, m_Shown already holds the newer page and must keep it.
            if (m_Shown == this)
                m_Shown = null;
        }

        private void SendToService(string action)
        {
            var intent = new Intent(this, typeof(StreamingService));
            intent.SetAction(action);
            // Both actions carry the stream address under the extra "mp3".
            intent.PutExtra("mp3", StreamUrl);
            // StartService starts the service if needed and hands it the intent, so one call
            // serves both play and stop.
            StartService(intent);
        }

        private static void SetVisible(int id, bool visible)
        {
            // With no page alive the call is dropped; the next page reads the service state when
            // it is created.
            if (m_Shown != null)
                m_Shown.FindViewById<View>(id).Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public static void HideProgressBar()
        {
            SetVisible(Resource.Id.radio_progress, false);
        }

        public static void ShowStopBtn()
        {
            SetVisible(Resource.Id.radio_play, false);
            SetVisible(Resource.Id.radio_stop, true);
        }

        public static void ShowPlayBtn()
        {
            SetVisible(Resource.Id.radio_stop, false);
            SetVisible(Resource.Id.radio_play, true);
        }
    }
}
