/*
 * Stops the radio when the phone starts ringing: each phone-state broadcast whose state extra is
 * ringing sends the stop action to StreamingService. Other states are ignored and never restart
 * playback.
 */
using Android.Content;
using Android.App;
using Android.Telephony;
using Cynevio.Android.Services;

namespace Cynevio.Android.Receivers
{
	[BroadcastReceiver]
	[IntentFilter(new[] { "android.intent.action.PHONE_STATE" })]
	public class IncomingCallBroadcastReceiver : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			if (intent.GetStringExtra("state") == TelephonyManager.ExtraStateRinging)
			{
				Intent backgroundStreamingServiceIntent = new Intent(context, typeof(StreamingService));
				backgroundStreamingServiceIntent.SetAction(StreamingService.ActionStop);
				context.StartService(backgroundStreamingServiceIntent);
			}
		}
    }
}
