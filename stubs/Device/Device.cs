// Stand-in for the phone: the one short example that does the phone's part and no more. It boots
// the Android stand-in for the app, starts its launcher activity, prints each screen that opens
// (activity, title, the values its bindings show, list items, an open side menu) and what the
// platform records, and reads typed commands for what a user or the phone does (another app
// taking or giving back the audio focus among them).
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Media;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace StandIn
{
	/// <summary>
	/// Drives the app from typed lines. Main runs Start once and then passes each line to Do, which
	/// acts through Phone, mostly on its main loop, and then calls Show; Show waits until the app
	/// is idle and prints the top screen. A failing command prints its message after "?" and the
	/// loop goes on. Every platform record except activity starts is echoed after "*". Screen walks
	/// the decor view's children, and in a list it counts header rows as ChildCount minus
	/// Items.Count.
	/// </summary>
	public class Device
	{
		public const string Help = "back | menu | option <item id> | tap <view id> [list position] | scroll <view id> <position>"
			+ " | push <message> <custom json> [sound] | broadcast <action> [state] | notification"
			+ " | focus <Gain|Loss|LossTransient|LossTransientCanDuck> | quit";

		private readonly TextWriter m_Out;

		public Device(TextWriter output)
		{
			m_Out = output;
			Phone.Recorded += record =>
			{
				if (record.Kind != "activity")
					m_Out.WriteLine("* " + record);
			};
		}

		public static void Main(string[] args)
		{
			Environment.SetEnvironmentVariable("HOME", Path.Combine(AppContext.BaseDirectory, "phone"));
			var device = new Device(Console.Out);
			device.Start();
			Console.WriteLine(Help);
			for (var line = Console.ReadLine(); line != null && line.Trim() != "quit"; line = Console.ReadLine())
			{
				try
				{
					device.Do(line);
				}
				catch (Exception ex)
				{
					Console.WriteLine("? " + ex.Message);
				}
			}
		}

		/// <summary>Boots the phone and starts the app's launcher activity.</summary>
		public void Start()
		{
			Phone.Boot(typeof(Cynevio.Android.SplashScreen).Assembly);
			Phone.Launch();
			Show();
		}

		public void Do(string command)
		{
			var words = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			m_Out.WriteLine("> " + command.Trim());
			var arg = words.Length > 1 ? words[1] : null;
			switch (words[0])
			{
				case "back":
					Phone.Back();
					break;
				case "menu":
					Phone.Run(() => Phone.Top.OnKeyDown(Keycode.Menu, new KeyEvent(Keycode.Menu)));
					break;
				case "option":
					Phone.Run(() => Phone.Top.OnOptionsItemSelected(Option(arg)));
					break;
				case "tap":
					Phone.Run(() => Tap(arg, words.Length > 2 ? int.Parse(words[2]) : -1));
					break;
				case "scroll":
					Phone.Run(() => ((AbsListView)View(arg)).SetSelection(int.Parse(words[2])));
					break;
				case "push":
					var push = new Intent("com.google.android.c2dm.intent.RECEIVE");
					var rest = command.Trim().Substring(5);
					var json = rest.IndexOf('{');
					push.PutExtra("from", "gcm");
					push.PutExtra("message", (json < 0 ? rest : rest.Substring(0, json)).Trim());
					var end = rest.LastIndexOf('}') + 1;
					push.PutExtra("custom", json < 0 ? null : rest.Substring(json, end - json));
					push.PutExtra("sound", json < 0 || end == rest.Length ? null : rest.Substring(end).Trim());
					Phone.Broadcast(push);
					break;
				case "broadcast":
					var intent = new Intent(arg);
					if (words.Length > 2)
						intent.PutExtra("state", words[2]);
					Phone.Broadcast(intent);
					break;
				case "notification":
					var notification = Phone.Records.Last(r => r.What is Notification).What as Notification;
					notification.ContentIntent.Send();
					break;
				case "focus":
					((AudioManager)Phone.Application.GetSystemService(Context.AudioService)).ChangeFocus(Enum.Parse<AudioFocus>(arg));
					break;
				default:
					throw new ArgumentException("unknown command; " + Help);
			}
			Show();
		}

		private static IMenuItem Option(string id)
		{
			if (id == "home")
				return new HomeItem();
			return Phone.Top.OptionsMenu.FindItem(Resources.Identifier("Id", id));
		}

		private class HomeItem : IMenuItem
		{
			public int ItemId { get { return global::Android.Resource.Id.Home; } }
			public bool IsVisible { get { return true; } }
			public View ActionView { get { return null; } }
			public IMenuItem SetVisible(bool visible) { return this; }
			public IMenuItem SetActionView(int resId) { return this; }
			public IMenuItem SetActionView(View view) { return this; }
		}

		private static View View(string id)
		{
			var view = Phone.Top.Content.FindViewById<View>(Resources.Identifier("Id", id));
			if (view == null)
				throw new ArgumentException("no view " + id + " on this screen");
			return view;
		}

		private static void Tap(string id, int position)
		{
			if (Phone.Dialog != null && Phone.Dialog.Buttons.ContainsKey(id))
				Phone.Dialog.Click(id);
			else if (position >= 0)
			{
				// The row takes the tap where a view in it does (a link), else the list's item click.
				var list = (Cirrious.MvvmCross.Binding.Droid.Views.MvxListView)View(id);
				var row = Header(list) + position;
				if (row >= list.ChildCount || !Takes(list.GetChildAt(row)))
					list.PerformItemClick(position);
			}
			else
				View(id).PerformClick();
		}

		/// <summary>How many views stand before a list's item rows (a header).</summary>
		private static int Header(Cirrious.MvvmCross.Binding.Droid.Views.MvxListView list)
		{
			return list.ChildCount - list.Items.Count;
		}

		private static bool Takes(View view)
		{
			var group = view as ViewGroup;
			return group != null && Enumerable.Range(0, group.ChildCount).Any(i => Takes(group.GetChildAt(i))) || view.PerformClick();
		}

		/// <summary>Waits until the app is quiet, then prints the screen on top.</summary>
		public void Show()
		{
			Phone.WaitIdle();
			m_Out.Write(Screen());
		}

		public static string Screen()
		{
			var text = new StringBuilder();
			Phone.Run(() =>
			{
				var top = Phone.Top;
				if (top == null)
				{
					text.AppendLine("== (no screen)");
					return;
				}
				text.AppendFormat("== {0} \"{1}\"\n", top.GetType().Name, top.Title);
				foreach (var item in (top.OptionsMenu == null ? new IMenuItem[0] : top.OptionsMenu.Items).Where(i => i.IsVisible))
					text.AppendFormat("   [option {0}{1}]\n", Name(item.ItemId), item.ActionView == null ? "" : " ...");
				var decor = (ViewGroup)top.Content;
				for (var i = 0; i < decor.ChildCount; i++)
				{
					var child = decor.GetChildAt(i);
					var menu = child.Handle == IntPtr.Zero ? null : JNIEnv.JavaInstance(child.Handle) as JavaSlidingMenu;
					if (menu == null)
						Print(child, text, "   ");
					else if (menu.IsMenuShowing || menu.IsSecondaryMenuShowing)
					{
						text.AppendLine("   -- " + (menu.IsMenuShowing ? "menu" : "side info") + " open:");
						Print(menu.IsMenuShowing ? menu.Menu : menu.SecondaryMenu, text, "   | ");
					}
				}
			});
			return text.ToString();
		}

		private static string Name(int id)
		{
			try { return Phone.Application.Resources.GetResourceEntryName(id); }
			catch (Resources.NotFoundException) { return id.ToString(); }
		}

		private static void Print(View view, StringBuilder text, string indent)
		{
			if (view.Visibility == ViewStates.Gone || view is Android.Support.V7.Widget.Toolbar)
				return;
			var id = view.Id == 0 ? "" : Name(view.Id) + ": ";
			var list = view as AdapterView;
			if (list != null && view is Cirrious.MvvmCross.Binding.Droid.Views.MvxListView)
			{
				var first = ((AbsListView)list).FirstVisiblePosition;
				text.AppendLine(indent + id + "list" + (first > 0 ? ", scrolled to [" + first + "]" : ""));
				var header = Header((Cirrious.MvvmCross.Binding.Droid.Views.MvxListView)view);
				for (var i = 0; i < list.ChildCount; i++)
				{
					var leaves = new StringBuilder();
					Leaves(list.GetChildAt(i), leaves);
					text.AppendFormat("{0}  [{1}]{2}\n", indent, i < header ? "header" : (i - header).ToString(), leaves);
				}
				return;
			}
			var line = (Leaf(view) + Colours(view)).Trim();
			if (line != "")
				text.AppendLine(indent + id + line);
			var group = view as ViewGroup;
			if (group != null && !(view is WebView))
				for (var i = 0; i < group.ChildCount; i++)
					Print(group.GetChildAt(i), text, indent);
		}

		private static void Leaves(View view, StringBuilder text)
		{
			var line = (Leaf(view) + Colours(view)).Trim();
			if (line != "")
				text.Append(" | " + line);
			var group = view as ViewGroup;
			if (group != null)
				for (var i = 0; i < group.ChildCount; i++)
					Leaves(group.GetChildAt(i), text);
		}

		/// <summary>A view's text and background colour where set.</summary>
		private static string Colours(View view)
		{
			var text = view is TextView ? ((TextView)view).TextColor : null;
			var colours = (text == null ? "" : " text " + text) + (view.BackgroundColor == null ? "" : " bg " + view.BackgroundColor);
			return colours == "" ? "" : " {" + colours.Trim() + "}";
		}

		/// <summary>What a view shows, or null.</summary>
		private static string Leaf(View view)
		{
			if (view is CheckBox)
				return (((CheckBox)view).Checked ? "[x] " : "[ ] ") + ((TextView)view).Text;
			if (view is Button)
				return "(" + ((Button)view).Text + ")";
			if (view is TextView)
				return string.IsNullOrEmpty(((TextView)view).Text) ? null : ((TextView)view).Text;
			if (view is ImageView)
				return ((ImageView)view).Drawable == null ? null : "<" + ((ImageView)view).Drawable.Name + ">";
			if (view is WebView)
			{
				var web = (WebView)view;
				var shown = web.Url ?? System.Text.RegularExpressions.Regex.Replace(web.Data ?? "", "<[^>]*>", " ").Trim();
				return shown.Length > 100 ? shown.Substring(0, 100) + "..." : shown;
			}
			return null;
		}
	}
}
