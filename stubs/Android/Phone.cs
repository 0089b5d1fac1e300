// Stand-in for the Android platform: the phone's system side. One main loop runs the lifecycle of
// activities and services and every posted action; what the phone would show or do (toast,
// notification, dialog, started activity or service, played stream, opened web page, ...) is
// recorded for the device to print. Nothing is drawn.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public class Record
	{
		public string Kind { get; set; }
		public string Text { get; set; }
		public object What { get; set; }

		public override string ToString()
		{
			return Kind + ": " + Text;
		}
	}

	/// <summary>An await on the main loop goes on there, as on the phone's UI thread.</summary>
	internal class MainLoopContext : SynchronizationContext
	{
		public override void Post(SendOrPostCallback callback, object state)
		{
			Phone.Post(() => callback(state));
		}
	}

	public static class Phone
	{
		private static readonly BlockingCollection<Action> m_Queue = new BlockingCollection<Action>();
		private static readonly Dictionary<Type, Service> m_Services = new Dictionary<Type, Service>();
		private static Thread m_MainThread;
		private static int m_Busy;

		/// <summary>The app's activities, the top one last.</summary>
		public static readonly List<Activity> Activities = new List<Activity>();
		public static readonly List<Record> Records = new List<Record>();
		public static event Action<Record> Recorded;

		public static Assembly AppAssembly { get; private set; }
		public static Application Application { get; private set; }
		public static AlertDialog Dialog { get; internal set; }

		public static Activity Top
		{
			get { lock (Activities) return Activities.LastOrDefault(); }
		}

		/// <summary>
		/// Boots the phone for the app, with nothing running: the main loop runs on a thread of its
		/// own; a new Application stands for a new process of the app.
		/// </summary>
		public static void Boot(Assembly app)
		{
			AppAssembly = app;
			Application = new Application();
			Dialog = null;
			lock (Activities)
				Activities.Clear();
			lock (m_Services)
				m_Services.Clear();
			lock (Records)
				Records.Clear();
			if (m_MainThread != null)
				return;
			m_MainThread = new Thread(() =>
			{
				SynchronizationContext.SetSynchronizationContext(new MainLoopContext());
				foreach (var action in m_Queue.GetConsumingEnumerable())
				{
					try
					{
						action();
					}
					catch (Exception ex)
					{
						Record("crash", ex.ToString(), ex);
					}
					finally
					{
						Interlocked.Decrement(ref m_Busy);
					}
				}
			}) { IsBackground = true, Name = "main" };
			m_MainThread.Start();
		}

		public static bool IsMainThread
		{
			get { return Thread.CurrentThread == m_MainThread; }
		}

		public static void Post(Action action)
		{
			Interlocked.Increment(ref m_Busy);
			m_Queue.Add(action);
		}

		/// <summary>Runs the action on the main loop and waits for it.</summary>
		public static void Run(Action action)
		{
			if (IsMainThread)
			{
				action();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Post(() =>
				{
					try { action(); }
					catch (Exception ex) { error = ex; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				throw error;
		}

		/// <summary>Waits until the main loop has had nothing to do for the given time.</summary>
		public static void WaitIdle(int quietMilliseconds = 600, int maxMilliseconds = 20000)
		{
			var end = DateTime.Now.AddMilliseconds(maxMilliseconds);
			var quietSince = DateTime.Now;
			while (DateTime.Now < end)
			{
				if (Volatile.Read(ref m_Busy) > 0)
					quietSince = DateTime.Now;
				else if ((DateTime.Now - quietSince).TotalMilliseconds >= quietMilliseconds)
					return;
				Thread.Sleep(20);
			}
		}

		public static void Record(string kind, string text, object what = null)
		{
			var record = new Record { Kind = kind, Text = text, What = what };
			lock (Records)
				Records.Add(record);
			var handler = Recorded;
			if (handler != null)
				handler(record);
		}

		private static T Attribute<T>(Type type) where T : Attribute
		{
			return type.GetCustomAttribute<T>(false);
		}

		private static IEnumerable<Type> Filtered<T>(string action) where T : Attribute
		{
			return AppAssembly.GetTypes().Where(t => Attribute<T>(t) != null && t.GetCustomAttributes<IntentFilterAttribute>()
				.Any(f => f.Actions.Contains(action)));
		}

		/// <summary>Starts the launcher activity.</summary>
		public static void Launch()
		{
			var launcher = AppAssembly.GetTypes().Single(t => Attribute<ActivityAttribute>(t) != null && Attribute<ActivityAttribute>(t).MainLauncher);
			StartActivity(new Intent(Application, launcher));
		}

		internal static void StartActivity(Intent intent)
		{
			Post(() =>
			{
				var activity = (Activity)Activator.CreateInstance(intent.Component, true);
				activity.Intent = intent;
				var previous = Top;
				if (previous != null)
					previous.OnPause();
				lock (Activities)
					Activities.Add(activity);
				Record("activity", intent.Component.Name, activity);
				activity.OnCreate(null);
				activity.OnStart();
				activity.OnResume();
				activity.CreateOptionsMenu();
				if (previous != null)
				{
					previous.OnStop();
					var history = Attribute<ActivityAttribute>(previous.GetType());
					if (history != null && history.NoHistory)
						Destroy(previous);
				}
			});
		}

		internal static void Finish(Activity activity)
		{
			Post(() =>
			{
				if (!Activities.Contains(activity))
					return;
				var wasTop = activity == Top;
				if (wasTop)
					activity.OnPause();
				Destroy(activity);
				var top = Top;
				if (wasTop && top != null)
				{
					Record("activity", top.GetType().Name, top);
					top.OnRestart();
					top.OnStart();
					top.OnResume();
				}
				else if (top == null)
					Record("closed", "the app has no screen left");
			});
		}

		private static void Destroy(Activity activity)
		{
			lock (Activities)
				Activities.Remove(activity);
			activity.OnStop();
			activity.OnDestroy();
		}

		/// <summary>Starts (or reaches again) the service of the intent's class or of its action's filter.</summary>
		internal static void StartService(Intent intent)
		{
			var type = intent.Component ?? Filtered<ServiceAttribute>(intent.Action).FirstOrDefault();
			if (type == null)
				return;
			Post(() =>
			{
				Service service;
				lock (m_Services)
				{
					if (!m_Services.TryGetValue(type, out service))
					{
						service = (Service)Activator.CreateInstance(type, true);
						m_Services[type] = service;
						service.OnCreate();
					}
				}
				Record("service", type.Name + (intent.Action == null ? "" : " " + intent.Action), service);
				service.OnStartCommand(intent, StartCommandFlags.None, 1);
			});
		}

		/// <summary>Hands the intent to each receiver and service whose filter names its action.</summary>
		public static void Broadcast(Intent intent)
		{
			foreach (var type in Filtered<BroadcastReceiverAttribute>(intent.Action))
				Post(() => ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(Application, intent));
			if (Filtered<ServiceAttribute>(intent.Action).Any())
				StartService(intent);
		}

		/// <summary>The back key.</summary>
		public static void Back()
		{
			Post(() =>
			{
				if (Dialog != null)
				{
					Dialog.Dismiss();
					return;
				}
				var top = Top;
				if (top != null)
					top.OnBackPressed();
			});
		}
	}
}
