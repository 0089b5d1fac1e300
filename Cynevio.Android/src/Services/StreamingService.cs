/*
 * Plays a radio stream in the background. Play and stop intents reach OnStartCommand, which stores
 * the mp3 extra and calls Play or Stop. Play creates the MediaPlayer on first use, sets the
 * source, requests audio focus and prepares asynchronously; the Prepared handler starts playback,
 * updates RadioView and makes the service foreground. Stop, completion, errors, permanent focus
 * loss and the receivers' stop intents all end in Stop, which resets the player and drops the
 * notification, wifi lock and focus; transient focus loss pauses instead.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Cirrious.CrossCore;
using Android.Graphics;
using Cynevio.Android.Views;

namespace Cynevio.Android.Services
{
    [Service]
    [IntentFilter(new[] { ActionPlay, ActionPause, ActionStop })]
    public class StreamingService : Service, AudioManager.IOnAudioFocusChangeListener
    {
        // OnStartCommand dispatches only play and stop; pausing happens only through transient
        // audio focus loss.
        public const string ActionPlay = "de.talvarel.velvidor.PLAY";
        public const string ActionPause = "de.talvarel.velvidor.PAUSE";
        public const string ActionStop = "de.talvarel.velvidor.STOP";
        // Static flag read by other code. It is set true only once playback has really started in
        // Prepared, and cleared in Stop.
        public static bool IsRadioStreaming = false;

        // Every start intent overwrites this with its mp3 extra, so an intent without the extra
        // sets it to null.
        string mp3;
        MediaPlayer player;
        AudioManager audioManager;
        global::Android.Net.Wifi.WifiManager wifiManager;
        global::Android.Net.Wifi.WifiManager.WifiLock wifiLock;

        // True only between Pause and the next resume or Stop; it lets Play and a focus gain
        // restart the prepared player without setting its source again.
        bool paused;
        const int NotificationId = 1;

        public override void OnCreate()
        {
            base.OnCreate();
            audioManager = (AudioManager)GetSystemService(AudioService);
            wifiManager = (global::Android.Net.Wifi.WifiManager)GetSystemService(WifiService);
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent != null)
            {
                mp3 = intent.GetStringExtra("mp3");
                switch (intent.Action)
                {
                    case ActionPlay: Play(); break;
                    case ActionStop: Stop(); break;

                }
            }
            // Sticky lets the system recreate the service after it is killed, delivering a null
            // intent that the check above skips.
            return StartCommandResult.Sticky;
        }
        // The player is created once and reused; Stop resets it rather than releasing it, so the
        // same object can take a new source.
        private void IntializePlayer()
        {
            player = new MediaPlayer();

            //Tell our player to sream music
            player.SetAudioStreamType(Stream.Music);

            //Wake mode will be partial to keep the CPU still running under lock screen
            player.SetWakeMode(ApplicationContext, WakeLockFlags.Partial);

            //When we have preparedde playing song
            player.Prepared += (sender, args) => {
                
                // Playback counts as started only here, once asynchronous preparation has
                // finished; RadioView's static helpers switch its screen to the stop button.
                player.Start();
                IsRadioStreaming = true;
                RadioView.HideProgressBar();
                RadioView.ShowStopBtn();
                StartForeground();
			};

			player.Completion += (sender, args) => {
			    Stop();
			};

			// Any playback error shows a toast and runs Stop, whose reset lets the next Play set
			// the source again.
			player.Error += (sender, args) => {
				Mvx.Trace("Error in playback resetting: " + args.What);
				Toast.MakeText(ApplicationContext, "Radio im Moment nicht verfügbar!", ToastLength.Long).Show();
                Stop();
			};
		}

		async void Play()
        {


            // A paused player keeps its prepared source, so it resumes directly and returns its
            // notification.
            if (paused && player != null)
            {
                paused = false;

                player.Start();
                StartForeground();

                return;
            }

            if (player == null)
                IntializePlayer();

            // A play intent while already playing is ignored.
            if (player.IsPlaying)
            {
                return;
            }

            try
            {
                await player.SetDataSourceAsync(ApplicationContext, global::Android.Net.Uri.Parse(mp3));
                // Playback goes on even when focus is refused; the refusal is only traced.
                if (audioManager.RequestAudioFocus(this, Stream.Music, AudioFocus.Gain) != AudioFocusRequest.Granted)
                    Mvx.Trace("Could not get audio focus");

                // Playback starts in the Prepared handler, not here.
                player.PrepareAsync();
                // The wifi lock keeps the network connection up while streaming with the screen
                // off.
                AquireWifiLock();
            }
            catch (Exception ex)
            {
                Mvx.Trace("Unable to start playback: " + ex);
            }
        }

        void StartForeground()
        {

            // Tapping the ongoing notification opens RadioView; UpdateCurrent reuses the same
            // pending intent for request code 1 on every call.
            var pendingIntent = PendingIntent.GetActivity(ApplicationContext, 1, new Intent(ApplicationContext, typeof(RadioView)), PendingIntentFlags.UpdateCurrent);

            var notification = new Notification
            {
                TickerText = new Java.Lang.String("SOLVIZA Fanradio"),
                Icon = Resource.Drawable.nav_radio,
            };
            notification.Flags |= NotificationFlags.OngoingEvent;
            notification.SetLatestEventInfo(ApplicationContext, "SOLVIZA-Fan-App", "Fanclub Nordstadt", pendingIntent);
            // The fixed NotificationId makes repeated calls replace one notification rather than
            // add more.
            StartForeground(NotificationId, notification);
        }

        void Pause()
        {
            if (player == null) return;

            if (player.IsPlaying)
                player.Pause();
            // Pausing drops foreground state and its notification but keeps the player, the wifi
            // lock and audio focus.
            StopForeground(true);
            paused = true;
        }

        void Stop()
        {
            if (player == null) return;

            IsRadioStreaming = false;
            if (player.IsPlaying)
            {
                player.Stop();
            }
            RadioView.ShowPlayBtn();
            RadioView.HideProgressBar();

            // Reset returns the player to its idle state, where a later Play can set a new data
            // source on the same object.
            player.Reset();
            paused = false;
            StopForeground(true);
            ReleaseWifiLock();
            audioManager.AbandonAudioFocus(this);
		}

		void AquireWifiLock()
        {
            if (wifiLock == null)
            {
                // The lock is created here and set to null on release, so each Play after a Stop
                // gets a fresh one.
                wifiLock = wifiManager.CreateWifiLock(global::Android.Net.WifiMode.Full, "xamarin_wifi_lock");
            }
            wifiLock.Acquire();
        }

        void ReleaseWifiLock()
        {
            // Returns quietly when no lock exists, so both Stop and OnDestroy can call it.
            if (wifiLock == null) return;

            wifiLock.Release();
            wifiLock = null;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            if (player != null)
            {
                // Release, unlike Stop's Reset, frees the player for good, so the reference is
                // cleared.
                player.Release();
                player = null;
            }
            ReleaseWifiLock();
            audioManager.AbandonAudioFocus(this);
        }

        public void OnAudioFocusChange(AudioFocus focusChange)
        {
            switch (focusChange)
            {
                // Gain restarts playback after a transient pause, with its notification, and
                // restores full volume after ducking; a stopped player stays stopped.
                case AudioFocus.Gain:
                    // A newly created player has no source and is not playing, so only the volume
                    // call below affects it.
                    if (player == null) IntializePlayer();

                    if (paused)
                    {
                        player.Start();
                        paused = false;
                        StartForeground();
                    }

                    player.SetVolume(1.0f, 1.0f);//Turn it up!
                    break;
                // Permanent loss runs the full Stop, which also gives up audio focus.
                case AudioFocus.Loss:
                    //We have lost focus stop!
                    Stop();
                    break;
                case AudioFocus.LossTransient:
                    //We have lost focus for a short time, but likely to resume so pause
                    Pause();
                    break;
                case AudioFocus.LossTransientCanDuck:
                    //We have lost focus but should till play at a muted 10% volume
                    if (player.IsPlaying)
                        player.SetVolume(.1f, .1f);//turn it down!
                    break;

            }
        }
    }
}
