// Stand-in for the Android platform: media, network and telephony, the support libraries,
// Google Play services' GCM and the Raygun client. What they would do on a phone is recorded.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Util;

namespace Android.Net
{
	public enum WifiMode
	{
		Full = 1
	}

	public class Uri : Java.Lang.Object
	{
		private readonly string m_Text;

		private Uri(string text)
		{
			m_Text = text;
		}

		public static Uri Parse(string text)
		{
			return new Uri(text);
		}

		public override string ToString()
		{
			return m_Text;
		}
	}
}

namespace Android.Net.Wifi
{
	public class WifiManager : Java.Lang.Object
	{
		public class WifiLock : Java.Lang.Object
		{
			public string Tag { get; internal set; }
			public bool IsHeld { get; private set; }

			public void Acquire()
			{
				IsHeld = true;
				Phone.Record("wifilock", Tag + " held", this);
			}

			public void Release()
			{
				IsHeld = false;
				Phone.Record("wifilock", Tag + " released", this);
			}
		}

		public WifiLock CreateWifiLock(Android.Net.WifiMode mode, string tag)
		{
			return new WifiLock { Tag = tag };
		}
	}
}

namespace Android.Telephony
{
	public static class TelephonyManager
	{
		public const string ExtraStateRinging = "RINGING";
	}
}

namespace Android.Media
{
	public enum Stream
	{
		Music = 3,
		Notification = 5
	}

	public enum AudioFocus
	{
		Gain = 1,
		Loss = -1,
		LossTransient = -2,
		LossTransientCanDuck = -3
	}

	public enum AudioFocusRequest
	{
		Failed = 0,
		Granted = 1
	}

	public enum RingtoneType
	{
		Notification = 2
	}

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type)
		{
			return Android.Net.Uri.Parse("content://settings/system/notification_sound");
		}
	}

	public class AudioManager : Java.Lang.Object
	{
		public const string ActionAudioBecomingNoisy = "android.media.AUDIO_BECOMING_NOISY";

		public interface IOnAudioFocusChangeListener
		{
			void OnAudioFocusChange(AudioFocus focusChange);
		}

		/// <summary>Who holds the audio focus.</summary>
		public IOnAudioFocusChangeListener FocusHolder { get; private set; }

		public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener listener, Stream streamType, AudioFocus durationHint)
		{
			// Always granted, and the previous holder gets no call; Android sends a loss change to
			// a listener that loses the focus.
			FocusHolder = listener;
			Phone.Record("audiofocus", "granted to " + listener.GetType().Name, listener);
			return AudioFocusRequest.Granted;
		}

		public AudioFocusRequest AbandonAudioFocus(IOnAudioFocusChangeListener listener)
		{
			if (FocusHolder == listener)
			{
				FocusHolder = null;
				Phone.Record("audiofocus", "abandoned by " + listener.GetType().Name, listener);
			}
			return AudioFocusRequest.Granted;
		}

		/// <summary>Another app takes or gives back the focus.</summary>
		public void ChangeFocus(AudioFocus change)
		{
			if (FocusHolder != null)
				Phone.Post(() => FocusHolder.OnAudioFocusChange(change));
		}
	}

	/// <summary>
	/// Prepares asynchronously and raises Prepared, or Error for an address it cannot open
	/// (not an absolute http, https, file or android.resource address).
	/// </summary>
	public class MediaPlayer : Java.Lang.Object
	{
		public class ErrorEventArgs : EventArgs
		{
			public int What { get; set; }
		}

		private string m_Source;
		public event EventHandler Prepared;
		/// <summary>
		/// Never raised in this stub; Android raises it when playback ends.
		/// </summary>
		public event EventHandler Completion;
		public event EventHandler<ErrorEventArgs> Error;

		public bool IsPlaying { get; private set; }
		public float Volume { get; private set; }

		public void SetAudioStreamType(Stream streamType) { }
		/// <summary>
		/// Both are ignored here; on Android the wake mode keeps the device awake while playing.
		/// </summary>
		public void SetWakeMode(Context context, WakeLockFlags mode) { }

		public Task SetDataSourceAsync(Context context, Android.Net.Uri uri)
		{
			if (m_Source != null)
				throw new InvalidOperationException("setDataSource called in state " + (IsPlaying ? "started" : "initialized"));
			m_Source = uri.ToString();
			return Task.CompletedTask;
		}

		public void PrepareAsync()
		{
			System.Uri address;
			var opens = System.Uri.TryCreate(m_Source, UriKind.Absolute, out address)
				&& new[] { "http", "https", "file", "android.resource" }.Contains(address.Scheme);
			Phone.Post(() =>
			{
				if (opens)
					Prepared?.Invoke(this, EventArgs.Empty);
				else
					Error?.Invoke(this, new ErrorEventArgs { What = 1 });
			});
		}

		public void Start()
		{
			IsPlaying = true;
			// Start resets the volume to full here, while Android keeps the level set by
			// SetVolume. Start also works after Stop here, where Android needs a new prepare.
			Volume = 1f;
			Phone.Record("stream", "playing " + m_Source, this);
		}

		public void Pause()
		{
			IsPlaying = false;
			Phone.Record("stream", "paused " + m_Source, this);
		}

		public void Stop()
		{
			IsPlaying = false;
			Phone.Record("stream", "stopped " + m_Source, this);
		}

		public void Reset()
		{
			IsPlaying = false;
			m_Source = null;
		}

		public void Release()
		{
			// Release only resets here, so the player stays usable; on Android a released player
			// can't be used again.
			Reset();
		}

		public void SetVolume(float left, float right)
		{
			Volume = left;
			Phone.Record("stream", "volume " + Math.Round(left * 100) + "% " + m_Source, this);
		}
	}
}

namespace Android.Preferences
{
	public class PreferenceActivity : Activity
	{
		protected PreferenceActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}
}

namespace Android.Support.V4.App
{
	public static class NotificationCompat
	{
		public class Builder : Java.Lang.Object
		{
			private readonly Notification m_Notification = new Notification();

			public Builder(Context context) { }

			public Builder SetContentIntent(PendingIntent intent) { m_Notification.ContentIntent = intent; return this; }
			public Builder SetSmallIcon(int icon) { m_Notification.Icon = icon; return this; }
			public Builder SetTicker(string text) { m_Notification.TickerText = new Java.Lang.String(text); return this; }
			/// <summary>
			/// Ignored here; Android dismisses the notification when it is touched.
			/// </summary>
			public Builder SetAutoCancel(bool autoCancel) { return this; }
			public Builder SetSound(Android.Net.Uri sound) { m_Notification.Sound = sound; return this; }
			public Builder SetContentTitle(string title) { m_Notification.Title = title; return this; }
			public Builder SetContentText(string text) { m_Notification.Text = text; return this; }

			public Notification Build()
			{
				// Returns the same Notification on every call, so later setters change
				// notifications already built; Android builds a new one each time.
				return m_Notification;
			}
		}
	}
}

namespace Android.Support.V7.Widget
{
	public class Toolbar : Android.Widget.FrameLayout
	{
		public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}
}

namespace Android.Support.V7.App
{
	public class ActionBar : Java.Lang.Object
	{
		/// <summary>
		/// Fixed here; on Android the height depends on the theme and the screen density.
		/// </summary>
		public int Height { get { return 168; } }
		public bool HomeAsUp { get; private set; }
		public int HomeAsUpIndicator { get; private set; }

		public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
		{
			HomeAsUp = showHomeAsUp;
		}

		public void SetHomeAsUpIndicator(int resId)
		{
			HomeAsUpIndicator = resId;
		}
	}

	public class AppCompatActivity : Activity
	{
		public ActionBar SupportActionBar { get; private set; }

		public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
		{
			SupportActionBar = new ActionBar();
		}
	}
}

namespace Android.Gms.Common
{
	public static class ConnectionResult
	{
		public const int Success = 0;
	}

	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static readonly GoogleApiAvailability Instance = new GoogleApiAvailability();

		public int IsGooglePlayServicesAvailable(Context context)
		{
			return ConnectionResult.Success;
		}
	}
}

namespace Android.Gms.Iid
{
	/// <summary>
	/// A token per sender id; it changes when the system refreshes the tokens. Its generation is
	/// kept in the phone's home folder, as the phone keeps it across the app's starts.
	/// </summary>
	public class InstanceID : Java.Lang.Object
	{
		private static string GenerationFile
		{
			get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "instance-id"); }
		}

		internal static int Generation
		{
			get { return System.IO.File.Exists(GenerationFile) ? int.Parse(System.IO.File.ReadAllText(GenerationFile)) : 1; }
			set { System.IO.File.WriteAllText(GenerationFile, value.ToString()); }
		}

		public static InstanceID GetInstance(Context context)
		{
			return new InstanceID();
		}

		public string GetToken(string authorizedEntity, string scope, Bundle options)
		{
			return string.Format("{0}-{1}-{2}", scope, authorizedEntity, Generation);
		}
	}

	/// <summary>Reached when the system refreshed the tokens.</summary>
	public abstract class InstanceIDListenerService : Service
	{
		public override IBinder OnBind(Intent intent)
		{
			return null;
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			InstanceID.Generation++;
			OnTokenRefresh();
			return StartCommandResult.NotSticky;
		}

		public virtual void OnTokenRefresh() { }
	}
}

namespace Android.Gms.Gcm
{
	/// <summary>Gets each push message delivered to it (action com.google.android.c2dm.intent.RECEIVE).</summary>
	public abstract class GcmListenerService : Service
	{
		public override IBinder OnBind(Intent intent)
		{
			return null;
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			// Every start intent is taken as a message here, whatever its action.
			OnMessageReceived(intent.GetStringExtra("from"), intent.Extras);
			return StartCommandResult.NotSticky;
		}

		public virtual void OnMessageReceived(string from, Bundle data) { }
	}
}

namespace Mindscape.Raygun4Net
{
	public class RaygunSendingMessageEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
	}

	/// <summary>The crash report service, not reached from here: a sent report is recorded.</summary>
	public class RaygunClient
	{
		public static RaygunClient Current { get; private set; }

		public event EventHandler<RaygunSendingMessageEventArgs> SendingMessage;

		public RaygunClient(string apiKey) { }

		public static void Attach(string apiKey)
		{
			Current = new RaygunClient(apiKey);
		}

		public void SendInBackground(Exception exception)
		{
			var args = new RaygunSendingMessageEventArgs();
			SendingMessage?.Invoke(this, args);
			if (!args.Cancel)
				Phone.Record("report", exception.GetType().Name + ": " + exception.Message, exception);
		}
	}
}
