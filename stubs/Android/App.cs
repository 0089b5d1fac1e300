// Stand-in for the Android platform: Android.App, Android.Content, Android.OS and the resources.
// State lives in plain fields; lifecycle methods are called by the phone's main loop (Phone.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android
{
	public static class Resource
	{
		public static class Id
		{
			public const int Home = 16908332;
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Unspecified,
		Portrait,
		Landscape
	}
}

namespace Android.Util
{
	public interface IAttributeSet
	{
		string GetAttributeValue(string namespaceUri, string name);
		int GetAttributeResourceValue(string namespaceUri, string attribute, int defaultValue);
	}

	public class DisplayMetrics
	{
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
	}
}

namespace Android.Content.Res
{
	/// <summary>
	/// The app's resources: ids from its Resource class, files from the Resources folder copied
	/// beside the program. An unknown id throws.
	/// </summary>
	public class Resources
	{
		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message) { }
		}

		public static readonly string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");
		private static Dictionary<int, Tuple<string, string>> m_Names;

		public DisplayMetrics DisplayMetrics { get; private set; }

		public Resources()
		{
			// Fixed 1080 by 1920 pixels at density 3, unlike Android, which reports the device's
			// own display metrics.
			DisplayMetrics = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3f };
		}

		/// <summary>Id to (kind, name), read from the app's Resource class.</summary>
		private static Dictionary<int, Tuple<string, string>> Names
		{
			get
			{
				if (m_Names == null)
				{
					var names = new Dictionary<int, Tuple<string, string>>();
					var designer = AppDomain.CurrentDomain.GetAssemblies()
						.Select(a => a.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>())
						.First(d => d != null && d.IsApplication);
					var resource = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(designer.FullName)).First(t => t != null);
					foreach (var kind in resource.GetNestedTypes())
						foreach (var constant in kind.GetFields().Where(f => f.FieldType == typeof(int)))
							names[(int)constant.GetValue(null)] = Tuple.Create(kind.Name, constant.Name);
					m_Names = names;
				}
				return m_Names;
			}
		}

		public static int Identifier(string kind, string name)
		{
			var found = Names.Where(n => n.Value.Item1 == kind && n.Value.Item2 == name).ToList();
			if (found.Count == 0)
				throw new NotFoundException(kind.ToLowerInvariant() + "/" + name);
			return found[0].Key;
		}

		/// <summary>"@layout/item_news" or "@+id/title" as an id.</summary>
		public static int Reference(string reference)
		{
			var parts = reference.TrimStart('@', '+').Split('/');
			var kind = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(parts[0]);
			return Identifier(kind == "Dimen" ? "Dimension" : kind, parts[1]);
		}

		public string GetResourceEntryName(int id)
		{
			Tuple<string, string> name;
			if (!Names.TryGetValue(id, out name))
				throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
			return name.Item2;
		}

		private string File(string folder, int id)
		{
			var name = GetResourceEntryName(id);
			var file = Directory.GetFiles(Path.Combine(Folder, folder), name + ".*").FirstOrDefault();
			if (file == null)
				throw new NotFoundException(folder + "/" + name);
			return file;
		}

		public XDocument Xml(string folder, int id)
		{
			return XDocument.Load(File(folder, id));
		}

		public float GetDimension(int id)
		{
			var name = GetResourceEntryName(id);
			var dimension = Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml")
				.SelectMany(f => XDocument.Load(f).Root.Elements("dimen"))
				.FirstOrDefault(d => (string)d.Attribute("name") == name);
			if (dimension == null)
				throw new NotFoundException("dimen/" + name);
			var text = dimension.Value.Trim();
			var value = float.Parse(text.TrimEnd('d', 'p', 'x', 's'), CultureInfo.InvariantCulture);
			// Every unit but px is multiplied by Density, so "16dp" and "16sp" both give 48.
			// Android scales sp by the font size setting as well, and it converts mm, in and pt,
			// which fail to parse here.
			return text.EndsWith("px") ? value : value * DisplayMetrics.Density;
		}

		public int GetDimensionPixelSize(int id)
		{
			// This truncates, so 10.8 gives 10. Android rounds to the nearest pixel and makes a
			// non-zero size at least one pixel.
			return (int)GetDimension(id);
		}

		public Drawable GetDrawable(int id)
		{
			return new Drawable { Name = Path.GetFileName(File("drawable", id)) };
		}
	}
}

namespace Android.OS
{
	public enum WakeLockFlags
	{
		Partial = 1
	}

	public interface IBinder
	{
	}

	public static class Build
	{
		public static readonly string Model = "Nexus 5";
	}

	public class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public string GetString(string key)
		{
			object value;
			// Any stored value is turned into text, so an int 5 gives "5". Android's Bundle
			// returns null for a value that is not a string.
			return Values.TryGetValue(key, out value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
		}

		public int GetInt(string key, int defaultValue)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}
	}

	/// <summary>Posts to the main loop.</summary>
	public class Handler : Java.Lang.Object
	{
		public bool Post(Action action)
		{
			Android.App.Phone.Post(action);
			return true;
		}
	}
}

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
		ClearTop = 0x04000000
	}

	public class Intent : Java.Lang.Object
	{
		public Type Component { get; private set; }
		public string Action { get; set; }
		public ActivityFlags Flags { get; private set; }
		private Bundle m_Extras;

		public Intent(Context context, Type type)
		{
			Component = type;
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Bundle Extras
		{
			get { return m_Extras; }
		}

		private Intent Put(string key, object value)
		{
			if (m_Extras == null)
				m_Extras = new Bundle();
			m_Extras.Values[key] = value;
			return this;
		}

		public Intent PutExtra(string key, int value) { return Put(key, value); }
		public Intent PutExtra(string key, string value) { return Put(key, value); }

		public string GetStringExtra(string key)
		{
			return m_Extras == null ? null : m_Extras.GetString(key);
		}

		public void RemoveExtra(string key)
		{
			if (m_Extras != null)
				m_Extras.Values.Remove(key);
		}

		public Intent SetAction(string action)
		{
			Action = action;
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public override string ToString()
		{
			var extras = m_Extras == null ? "" : string.Join(", ", m_Extras.Values.Select(v => v.Key + "=" + v.Value));
			return (Component == null ? Action : Component.Name) + (extras.Length > 0 ? " (" + extras + ")" : "");
		}
	}

	public abstract class Context : Java.Lang.Object
	{
		public const string NotificationService = "notification";
		public const string AudioService = "audio";
		public const string WifiService = "wifi";

		private static readonly Resources m_Resources = new Resources();
		private static readonly Dictionary<string, object> m_SystemServices = new Dictionary<string, object>();

		protected Context() { }
		protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

		public virtual Resources Resources
		{
			get { return m_Resources; }
		}

		public Context ApplicationContext
		{
			get { return Android.App.Phone.Application; }
		}

		public string PackageName
		{
			get { return "de.talvarel.velvidor"; }
		}

		public virtual LayoutInflater LayoutInflater
		{
			get { return new LayoutInflater(this); }
		}

		public void StartActivity(Intent intent)
		{
			Android.App.Phone.StartActivity(intent);
		}

		public void StartService(Intent intent)
		{
			Android.App.Phone.StartService(intent);
		}

		public object GetSystemService(string name)
		{
			lock (m_SystemServices)
			{
				object service;
				if (!m_SystemServices.TryGetValue(name, out service))
				{
					service = name == NotificationService ? new Android.App.NotificationManager()
						: name == AudioService ? new AudioManager()
						: name == WifiService ? (object)new Android.Net.Wifi.WifiManager()
						: null;
					m_SystemServices[name] = service;
				}
				return service;
			}
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
	}
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class BroadcastReceiverAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class IntentFilterAttribute : Attribute
	{
		public string[] Actions { get; private set; }

		public IntentFilterAttribute(string[] actions)
		{
			Actions = actions;
		}
	}

	public class Application : Context
	{
	}

	public class Activity : Context
	{
		private View m_Content;
		private readonly Window m_Window;
		private IMenu m_Menu;
		private string m_Title;

		public Activity()
		{
			m_Window = new Window(this);
		}

		protected Activity(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
		{
			m_Window = new Window(this);
		}

		public Intent Intent { get; set; }
		public Window Window { get { return m_Window; } }
		public IWindowManager WindowManager { get { return new WindowManager(); } }
		public IMenu OptionsMenu { get { return m_Menu; } }

		public string Title
		{
			get { return m_Title ?? (GetType().GetCustomAttribute<ActivityAttribute>()?.Label); }
			set { m_Title = value; }
		}

		public bool IsTaskRoot
		{
			get { lock (Phone.Activities) return Phone.Activities.FirstOrDefault() == this; }
		}

		private LayoutInflater m_Inflater;
		public override LayoutInflater LayoutInflater
		{
			get { return m_Inflater ?? (m_Inflater = new LayoutInflater(this)); }
		}

		public MenuInflater MenuInflater
		{
			get { return new MenuInflater(this); }
		}

		/// <summary>The content view, with whatever was attached beside it.</summary>
		public View Content
		{
			get { return m_Window.DecorView; }
		}

		public virtual void SetContentView(int layoutResId)
		{
			SetContentView(LayoutInflater.Inflate(layoutResId, null));
		}

		public virtual void SetContentView(View view)
		{
			var decor = (ViewGroup)m_Window.DecorView;
			if (m_Content != null)
				m_Content.Parent.RemoveView(m_Content);
			m_Content = view;
			decor.AddView(view, 0);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return m_Window.DecorView.FindViewById<T>(id);
		}

		public void Finish()
		{
			Phone.Finish(this);
		}

		public void StartActivityForResult(Intent intent, int requestCode)
		{
			// The request code is ignored and no result ever comes back, unlike Android, which
			// hands the started activity's result to OnActivityResult.
			StartActivity(intent);
		}

		internal void CreateOptionsMenu()
		{
			m_Menu = new Menu();
			OnCreateOptionsMenu(m_Menu);
		}

		protected internal virtual void OnCreate(Bundle savedInstanceState) { }
		protected internal virtual void OnStart() { }
		protected internal virtual void OnRestart() { }
		protected internal virtual void OnResume() { }
		protected internal virtual void OnPause() { }
		protected internal virtual void OnStop() { }
		protected internal virtual void OnDestroy() { }
		protected virtual void OnSaveInstanceState(Bundle outState) { }
		protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
		public virtual void OnLowMemory() { }

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public virtual bool OnCreateOptionsMenu(IMenu menu)
		{
			return true;
		}

		public virtual bool OnOptionsItemSelected(IMenuItem item)
		{
			return false;
		}

		public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			if (keyCode == Keycode.Back)
			{
				OnBackPressed();
				return true;
			}
			return false;
		}
	}

	public enum StartCommandResult
	{
		NotSticky = 2,
		Sticky = 1
	}

	[Flags]
	public enum StartCommandFlags
	{
		None = 0
	}

	public abstract class Service : Context
	{
		protected Service() { }

		public virtual void OnCreate() { }
		public abstract IBinder OnBind(Intent intent);
		public virtual void OnDestroy() { }

		public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			// The default is NotSticky here, whereas Android's Service returns a sticky result by
			// default.
			return StartCommandResult.NotSticky;
		}

		public Notification ForegroundNotification { get; private set; }

		public void StartForeground(int id, Notification notification)
		{
			ForegroundNotification = notification;
			Phone.Record("foreground", GetType().Name + ": " + notification, notification);
		}

		public void StopForeground(bool removeNotification)
		{
			if (ForegroundNotification != null)
				Phone.Record("foreground", GetType().Name + " stopped");
			ForegroundNotification = null;
		}
	}

	/// <summary>Handles each intent on a worker thread.</summary>
	public abstract class IntentService : Service
	{
		protected IntentService() { }
		protected IntentService(string name) { }

		public override IBinder OnBind(Intent intent)
		{
			return null;
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			// Each intent gets its own thread, so intents may run at the same time and finish out
			// of order. Android's IntentService handles them one after another on a single worker
			// thread and stops itself once the queue is empty.
			new Thread(() => OnHandleIntent(intent)) { IsBackground = true }.Start();
			return StartCommandResult.NotSticky;
		}

		protected abstract void OnHandleIntent(Intent intent);
	}

	[Flags]
	public enum NotificationFlags
	{
		OngoingEvent = 2
	}

	public class Notification : Java.Lang.Object
	{
		public Java.Lang.ICharSequence TickerText { get; set; }
		public int Icon { get; set; }
		public NotificationFlags Flags { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
		public PendingIntent ContentIntent { get; set; }
		public Android.Net.Uri Sound { get; set; }

		public void SetLatestEventInfo(Context context, string title, string text, PendingIntent intent)
		{
			Title = title;
			Text = text;
			ContentIntent = intent;
		}

		public override string ToString()
		{
			return string.Format("{0}: {1} -> {2}{3}", Title, Text, ContentIntent == null ? "" : ContentIntent.Intent.ToString(), Sound == null ? "" : ", sound " + Sound);
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		public readonly Dictionary<int, Notification> Shown = new Dictionary<int, Notification>();

		public void Notify(int id, Notification notification)
		{
			Shown[id] = notification;
			Phone.Record("notification", notification.ToString(), notification);
		}

		public void CancelAll()
		{
			Shown.Clear();
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		UpdateCurrent = 0x08000000
	}

	/// <summary>
	/// The system keeps one pending intent for a request code and an intent's target: asked again,
	/// it hands out the kept one, with the new extras only under UpdateCurrent; a OneShot one is
	/// gone once sent.
	/// </summary>
	public class PendingIntent : Java.Lang.Object
	{
		private static readonly List<PendingIntent> Kept = new List<PendingIntent>();
		private int m_RequestCode;
		private PendingIntentFlags m_Flags;

		public Intent Intent { get; private set; }

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			lock (Kept)
			{
				var kept = Kept.FirstOrDefault(p => p.m_RequestCode == requestCode && p.Intent.Component == intent.Component && p.Intent.Action == intent.Action);
				if (kept == null)
					Kept.Add(kept = new PendingIntent { m_RequestCode = requestCode, m_Flags = flags, Intent = intent });
				else if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
					kept.Intent = intent;
				return kept;
			}
		}

		/// <summary>What a tap on the notification does.</summary>
		public void Send()
		{
			if (m_Flags.HasFlag(PendingIntentFlags.OneShot))
				lock (Kept)
					Kept.Remove(this);
			Phone.StartActivity(Intent);
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
	}

	public class AlertDialog : Java.Lang.Object
	{
		public string Message { get; private set; }
		public readonly Dictionary<string, EventHandler<DialogClickEventArgs>> Buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>();

		public void Show()
		{
			Phone.Dialog = this;
			Phone.Record("dialog", Message + " [" + string.Join("] [", Buttons.Keys) + "]", this);
		}

		public void Dismiss()
		{
			if (Phone.Dialog == this)
				Phone.Dialog = null;
		}

		/// <summary>A tap on the button with that label.</summary>
		public void Click(string label)
		{
			Dismiss();
			Buttons[label](this, new DialogClickEventArgs());
		}

		public class Builder
		{
			private readonly AlertDialog m_Dialog = new AlertDialog();

			public Builder(Context context) { }

			public Builder SetMessage(string message)
			{
				m_Dialog.Message = message;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				m_Dialog.Buttons[text] = handler;
				return this;
			}

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				// Buttons are keyed only by label, so a negative button is stored like a positive
				// one and replaces one with the same text. Android keeps positive and negative
				// buttons apart.
				return SetPositiveButton(text, handler);
			}

			public AlertDialog Create()
			{
				// The same dialog comes back on every call, where Android's Builder creates a new
				// dialog each time.
				return m_Dialog;
			}
		}
	}
}
