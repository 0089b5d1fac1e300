/*
 * Stops the radio when Android reports that audio is about to become noisy, such as on headphone
 * removal, by sending the stop action to StreamingService.
 */
using System;
using Android.Content;
using Android.App;
using Android.Media;
using Cynevio.Android.Services;

namespace Cynevio.Android.Receivers
{
    [BroadcastReceiver]
    [IntentFilter(new[] { AudioManager.ActionAudioBecomingNoisy })]
    public class BecomingNoisyBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // Only the becoming-noisy action goes on; an intent with any other action is ignored.
            if (intent.Action != AudioManager.ActionAudioBecomingNoisy)
                return;

            Intent backgroundStreamingServiceIntent = new Intent(context, typeof(StreamingService));
            backgroundStreamingServiceIntent.SetAction(StreamingService.ActionStop);
            context.StartService(backgroundStreamingServiceIntent);
        }
    }
}
