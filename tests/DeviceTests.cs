/*
 * Drives the Android app end to end through a PhoneDevice. Each test starts the app from its
 * launcher and sends text commands with Do, such as tap, scroll, menu, back, option, push,
 * notification, focus and broadcast. It waits with TestApp.Until for the rendered Screen text, and
 * inspects Phone's top activity and its Records. Console output goes to m_Server for the whole
 * test, because the server side prints what it records there; Dispose restores it. Settings and
 * stored data carry over between Start calls within a test, which is how second-start behaviour is
 * checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Cirrious.MvvmCross.Droid.Views;
using Cynevio.Android.Controls;
using Cynevio.Utils;
using Cynevio.ViewModels.Ticker;
using Newtonsoft.Json.Linq;
using Xunit;
using PhoneDevice = StandIn.Device;

namespace Cynevio.Tests
{
	/// <summary>
	/// The Android app started from its launcher on the device stand-in, as a user or the phone
	/// uses it, on the club web service stand-in.
	/// </summary>
	public class DeviceTests : IDisposable
	{
		/// <summary>
		/// Every PhoneDevice this test creates writes its own output here.
		/// </summary>
		private readonly StringWriter m_Output = new StringWriter();
		/// <summary>
		/// Collects console lines such as "register: device …" that the tests search.
		/// </summary>
		private readonly StringWriter m_Server = new StringWriter();
		/// <summary>
		/// Console.Out is process-wide, so the original writer is kept and put back in Dispose.
		/// </summary>
		private readonly TextWriter m_Console = Console.Out;
		private PhoneDevice m_Device;

		public DeviceTests()
		{
			// Resets the app state before the console is redirected.
			TestApp.Fresh();
			Console.SetOut(m_Server);
		}

		public void Dispose()
		{
			Console.SetOut(m_Console);
		}

		/// <summary>A new start of the app, the first-start question answered with no video.</summary>
		private void Start(bool answer = true)
		{
			// Each Start is a new device process on the same m_Output, with settings kept from
			// earlier starts.
			m_Device = new PhoneDevice(m_Output);
			m_Device.Start();
			// Answering "Nein" turns the video off. With answer false the question is left for the
			// test, or there is none.
			if (answer)
				m_Device.Do("tap Nein");
		}

		private static string TopView
		{
			// The class name of the top activity, for example "NewsListView".
			get { return Phone.Top.GetType().Name; }
		}

		private static object ViewModel
		{
			// The cast throws if the top activity is not an MvvmCross Android view.
			get { return ((IMvxAndroidView)Phone.Top).ViewModel; }
		}

		private static bool Recorded(string kind, string text)
		{
			// Records is locked while searching because the app may add to it from other threads.
			lock (Phone.Records)
				return Phone.Records.Any(r => r.Kind == kind && r.Text.Contains(text));
		}

		private static JavaSlidingMenu Menu(int mode)
		{
			var decor = (global::Android.Views.ViewGroup)Phone.Top.Content;
			// Skips children without a Java handle. Single requires exactly one sliding menu of
			// the given mode among the top activity's direct children.
			return Enumerable.Range(0, decor.ChildCount).Select(i => decor.GetChildAt(i))
				.Where(v => v.Handle != IntPtr.Zero).Select(v => JNIEnv.JavaInstance(v.Handle)).OfType<JavaSlidingMenu>()
				.Single(m => m.Mode == mode);
		}

		[Fact]
		public void LauncherStartsWithTheSplashVideoWhileItIsOnThenWithTheNewsList()
		{
			Start(answer: false);
			// With the video setting on, the first start plays the splash from the app's
			// resources.
			Assert.True(Recorded("video", "android.resource://"));
			Assert.Equal("NewsListView", TopView);
			TestApp.Until(() => PhoneDevice.Screen().Contains("Weihnachtsfeier im Stadion"));
			Assert.Contains("[header] | <logo.png>", PhoneDevice.Screen());
			// The first-start question is answered only after the list has loaded.
			m_Device.Do("tap Nein");
			m_Device.Do("scroll news_list_view 8");
			// Scrolling to row 8 loads the next page, so row 11, the twelfth item, appears.
			TestApp.Until(() => PhoneDevice.Screen().Contains("[11] | <http://www.clubapp.example/images/news1_thumb.jpg> | 01.11.2026 | Sieg im Derby"));
			// Answering "Nein" switched the video setting off.
			Assert.False(Settings.ShowVideoEnable);

			Start(answer: false);
			Assert.False(Recorded("video", ""));
			Assert.Equal("NewsListView", TopView);
			// On the second start no video plays and no question is asked.
			Assert.False(Recorded("dialog", ""));
		}

		[Fact]
		public void HomeButtonTogglesTheNavMenuAndTheOpenMenuLocksTheOther()
		{
			Start();
			var nav = Menu(0);
			var side = Menu(1);
			m_Device.Do("option home");
			// While the nav menu is open, the side menu's TouchModeAbove is 2; it returns to 0
			// when the nav menu closes.
			Assert.True(nav.IsMenuShowing);
			Assert.Equal(2, side.TouchModeAbove);
			m_Device.Do("option home");
			Assert.False(nav.IsMenuShowing);
			Assert.Equal(0, side.TouchModeAbove);

			m_Device.Do("option home");
			m_Device.Do("option action_sideinfo");
			// Opening the side panel while the nav menu is open closes the nav menu first.
			Assert.False(nav.IsMenuShowing);
			Assert.True(side.IsSecondaryMenuShowing);
			Assert.Equal(2, nav.TouchModeAbove);
			m_Device.Do("option action_sideinfo");
			Assert.Equal(0, nav.TouchModeAbove);
		}

		[Fact]
		public void ASelectionLeavesTheMenusOfTheScreensBehindClosedAndLinksShowTheirIcons()
		{
			Start();
			m_Device.Do("menu");
			// Waits until the menu rows show both an icon and a title.
			TestApp.Until(() => PhoneDevice.Screen().Contains("<nav_jobs.png> | JOBS"));
			m_Device.Do("tap nav_menu_list 3");
			m_Device.Do("menu");
			m_Device.Do("tap nav_menu_list 4");
			// Two backs return through both screens to the news list, and the nav menu there must
			// still be closed.
			m_Device.Do("back");
			m_Device.Do("back");
			Assert.Equal("NewsListView", TopView);
			Assert.False(Menu(0).IsMenuShowing);
		}

		[Fact]
		public void TableAndPlanShowTheirColoursAndGamesScrolledToTheFavouriteAndTheLastGame()
		{
			TestApp.EditData(data =>
			{
				var table = (JArray)data["table"];
				var events = (JArray)data["events"];
				// Keeps four table rows and moves the favourite flag from row 1 to row 2. It also
				// removes events[1], which changes which game the plan scrolls to.
				data["table"] = new JArray(table.Take(4));
				data["table"][1]["favorite"] = 0;
				data["table"][2]["favorite"] = 1;
				data["events"] = new JArray(events[0], events[2], events[3], events[4]);
			});
			Start();
			m_Device.Do("menu");
			m_Device.Do("tap nav_menu_list 3");
			// The table scrolls to index 2, the favourite's row.
			TestApp.Until(() => PhoneDevice.Screen().Contains("table_list: list, scrolled to [2]"));
			// The favourite row is printed with its own background and text colours.
			Assert.Contains("[2] | {bg #FFFAC2} | 3 | TuS Nordhausen {text #EE1C25} |", PhoneDevice.Screen());

			m_Device.Do("menu");
			m_Device.Do("tap nav_menu_list 2");
			TestApp.Until(() => PhoneDevice.Screen().Contains("event_list: list, scrolled to [1]"));
			// After the edit, this score line appears twice on the plan screen.
			Assert.Equal(2, Regex.Matches(PhoneDevice.Screen(), "   3. Liga, 18. Spieltag\n   2 - 1\n").Count);
		}

		[Fact]
		public void MenuAndSidePanelReachEveryScreen()
		{
			Start();
			// The order matches the nav_menu_list indexes 0 to 9.
			var screens = new[] { "NewsListView", "TickerView", "EventView", "TableView", "TeamView", "RadioView", "HandicapView", "SettingsView", "ImprintView", "ExternalView" };
			for (var i = 0; i < screens.Length; i++)
			{
				m_Device.Do("menu");
				m_Device.Do("tap nav_menu_list " + i);
				Assert.Equal(screens[i], TopView);
			}
			// The external screen shows its page address.
			Assert.Contains("http://shop.sv-musterstadt.example/", PhoneDevice.Screen());

			// Each entry pairs a tap target with the screen it must open, split at ':'.
			foreach (var panel in new[] { "sideinfo_ticker:TickerView", "sideinfo_radio:RadioView", "sideinfo_report:NewsListView" })
			{
				m_Device.Do("option action_sideinfo");
				// Waits for the side panel's table row before tapping.
				TestApp.Until(() => PhoneDevice.Screen().Contains("FC Beispielstadt {text #000000} | 18 | 35:15 | +20 | 40"));
				m_Device.Do("tap " + panel.Split(':')[0]);
				Assert.Equal(panel.Split(':')[1], TopView);
			}

			// The last panel left the news list on top, so row 2 opens a news detail.
			m_Device.Do("tap news_list_view 2");
			TestApp.Until(() => PhoneDevice.Screen().Contains("Remis gegen Westdorf: Der SV Musterstadt berichtet."));
		}

		[Fact]
		public void ATapOnANewsLinkOpensItsPageAndAnEmptyLinkNone()
		{
			// The replacement adds a second link object with an empty link after news 11's link.
			TestApp.EditData("\"link\": \"http://www.sv-musterstadt.example/news/11\"", "\"link\": \"http://www.sv-musterstadt.example/news/11\"}, {\"link\": \"\"");
			Start();
			TestApp.Until(() => PhoneDevice.Screen().Contains("Weihnachtsfeier im Stadion"));
			m_Device.Do("tap news_list_view 0");
			TestApp.Until(() => PhoneDevice.Screen().Contains("[1] | http://www.sv-musterstadt.example/tickets"));
			m_Device.Do("tap news_links 1");
			// A tap on a link with an address records a webpage.
			Assert.True(Recorded("webpage", "http://www.sv-musterstadt.example/tickets"));
			m_Device.Do("back");
			Assert.Equal("NewsListView", TopView);

			m_Device.Do("tap news_list_view 1");
			TestApp.Until(() => PhoneDevice.Screen().Contains("Spielbericht: 3:1 gegen Nordhausen: Der SV Musterstadt berichtet."));
			m_Device.Do("tap news_links 1");
			// The empty link opens nothing, so the one webpage record from before remains.
			Assert.Single(Phone.Records, r => r.Kind == "webpage");
		}

		[Fact]
		public void TheImprintKeepsTheQuotesOfItsLinks()
		{
			Start();
			m_Device.Do("menu");
			m_Device.Do("tap nav_menu_list 8");
			var web = (global::Android.Webkit.WebView)Phone.Top.Content.Find(v => v is global::Android.Webkit.WebView);
			// The imprint HTML reaches the WebView with the quotes of its attributes intact.
			Assert.Contains("<a href=\"mailto:club@sv-musterstadt.example\">", web.Data);
		}

		[Fact]
		public void APushPostsANotificationThatOpensTheNewsTheTickerOrTheList()
		{
			Start();
			m_Device.Do("push Neuer Spielbericht {\"type\":0,\"_ref\":12}");
			m_Device.Do("push Neuer Spielbericht {\"type\":0,\"_ref\":11} chemie.wav");
			// The record names the news ID from the second push's JSON and a sound from the name
			// given after it.
			Assert.True(Recorded("notification", "SOLVIZA: Neuer Spielbericht -> NewsListView (NewsID=11), sound android.resource://"));
			m_Device.Do("notification");
			// Tapping the notification opens the news detail for ID 11.
			Assert.Equal("NewsDetailView", TopView);
			TestApp.Until(() => PhoneDevice.Screen().Contains("Spielbericht: 3:1 gegen Nordhausen: Der SV Musterstadt berichtet."));

			m_Device.Do("push Tor! {\"type\":1,\"_ref\":0}");
			m_Device.Do("notification");
			// A push of type 1 opens the ticker.
			Assert.Equal("TickerView", TopView);

			m_Device.Do("push Neuigkeiten");
			// A push without JSON goes to the news list with no NewsID.
			Assert.True(Recorded("notification", "SOLVIZA: Neuigkeiten -> NewsListView"));
		}

		[Fact]
		public void TheDeviceRegistersOnceAndAgainWhenItsTokenChanges()
		{
			Start();
			// Registration runs in the background, so the test waits for the stored device.
			TestApp.Until(() => Settings.CurrentDevice != null);
			var first = Settings.CurrentDevice;
			Assert.Contains("register: device " + first.Id + " Nexus 5 channels news,ticker", m_Server.ToString());

			Start(answer: false);
			// The pause gives any repeated registration time to reach the server's log. The token
			// is unchanged, so exactly one register line must remain.
			Thread.Sleep(500);
			Assert.Equal(first.Token, Settings.CurrentDevice.Token);
			Assert.Single(m_Server.ToString().Split('\n'), l => l.StartsWith("register:"));

			// This broadcast makes the device get a new token. It then registers again and
			// unregisters the old ID.
			m_Device.Do("broadcast com.google.android.gms.iid.InstanceID");
			TestApp.Until(() => Settings.CurrentDevice != null && Settings.CurrentDevice.Token != first.Token);
			Assert.Contains("unregister: device " + first.Id, m_Server.ToString());
		}

		[Fact]
		public void SettingsSubscribeAndUnsubscribeTheChannels()
		{
			Start();
			TestApp.Until(() => Settings.CurrentDevice != null);
			var id = Settings.CurrentDevice.Id;
			m_Device.Do("menu");
			m_Device.Do("tap nav_menu_list 7");
			m_Device.Do("tap setting_push_news");
			// Each tap toggles one channel. The list after "now" is what stays subscribed, and it
			// is empty once both are off.
			TestApp.Until(() => m_Server.ToString().Contains("unsubscribe: device " + id + " channel news, now ticker"));
			Assert.False(Settings.PushNewsEnable);
			m_Device.Do("tap setting_push_goal");
			TestApp.Until(() => m_Server.ToString().Contains("unsubscribe: device " + id + " channel ticker, now "));
			m_Device.Do("tap setting_push_news");
			TestApp.Until(() => m_Server.ToString().Contains("subscribe: device " + id + " channel news, now news\n"));
		}

		[Fact]
		public void RadioShowsItsFixturesPlaysPausesOnAShortFocusLossAndStopsForHeadphonesOrACall()
		{
			Start();
			m_Device.Do("menu");
			m_Device.Do("tap nav_menu_list 5");
			TestApp.Until(() =>
			{
				// The scroll is repeated inside the wait so row 0 is in view whenever the data
				// arrives.
				m_Device.Do("scroll radio_events 0");
				return PhoneDevice.Screen().Contains("[0] | Sonntag, 22.11.2026 | 3. Liga, 16. Spieltag | SV Musterstadt | 3 - 1 | TuS Nordhausen");
			});
			m_Device.Do("tap radio_play");
			Assert.True(Recorded("stream", "playing http://www.clubapp.example/radio/fanradio.mp3"));
			// Playing holds a wifi lock, which stopping releases.
			Assert.True(Recorded("wifilock", "held"));
			Assert.Contains("radio_stop: (Stop)", PhoneDevice.Screen());
			m_Device.Do("back");
			// Leaving the screen and tapping the playback notification brings back RadioView.
			m_Device.Do("notification");
			Assert.Equal("RadioView", TopView);

			m_Device.Do("focus LossTransient");
			// A transient focus loss pauses the stream, and Gain resumes it. That gives a second
			// "playing" and a second foreground start.
			Assert.True(Recorded("stream", "paused"));
			m_Device.Do("focus Gain");
			Assert.Equal(2, Phone.Records.Count(r => r.Kind == "stream" && r.Text.StartsWith("playing")));
			Assert.Equal(2, Phone.Records.Count(r => r.Kind == "foreground" && r.Text.StartsWith("StreamingService:")));
			m_Device.Do("focus LossTransientCanDuck");
			// A loss that allows ducking lowers the volume to 10% instead of pausing.
			Assert.True(Recorded("stream", "volume 10%"));
			// Headphones unplugged stop playback, release the wifi lock and give up audio focus.
			m_Device.Do("broadcast " + AudioManager.ActionAudioBecomingNoisy);
			Assert.True(Recorded("stream", "stopped"));
			Assert.True(Recorded("wifilock", "released"));
			Assert.True(Recorded("audiofocus", "abandoned by StreamingService"));
			Assert.Contains("radio_play: (Play)", PhoneDevice.Screen());

			m_Device.Do("tap radio_play");
			m_Device.Do("broadcast android.intent.action.PHONE_STATE RINGING");
			// A ringing call stops the stream again.
			Assert.Equal(2, Phone.Records.Count(r => r.Kind == "stream" && r.Text.StartsWith("stopped")));
		}

		[Fact]
		public void ImageViewsTakeTheirFrameBeforeTheirImageIsBound()
		{
			Start();
			// Phone.Run executes on the UI thread. Laying out both image views with no image bound
			// must not throw.
			Phone.Run(() =>
			{
				new MvxStretchFitImageView(Phone.Top, null).Layout(0, 0, 300, 300);
				new MvxImageViewTopCrop(Phone.Top, null).Layout(0, 0, 300, 300);
			});
		}

		[Fact]
		public void AnErrorOfAViewModelShowsAsAToastAndIsReported()
		{
			Start();
			// The server has no news 99, so the detail load fails with a 404.
			m_Device.Do("push Gelöscht {\"type\":0,\"_ref\":99}");
			m_Device.Do("notification");
			Assert.True(Recorded("toast", "404"));
			Assert.True(Recorded("report", "HttpRequestException"));
		}

		[Fact]
		public void TickerPollsWhileItsListIsAtTheTop()
		{
			// The interval is static, so it is shortened to 300 ms here and restored in finally
			// for the other tests.
			var interval = TickerViewModel.m_RefreshInterval;
			TickerViewModel.m_RefreshInterval = 300;
			try
			{
				Start();
				m_Device.Do("menu");
				m_Device.Do("tap nav_menu_list 1");
				var ticker = (TickerViewModel)ViewModel;
				// Appends a feed to the second ticker's feeds on the server.
				Action<int> addFeed = id => TestApp.EditData(data => ((JArray)data["tickers"][1]["feeds"]).Add(
					JObject.FromObject(new { id, minute = "80", player = "Karl Gast", type = 70 })));

				addFeed(208);
				TestApp.Until(() => ticker.CurrentFeeds.Count == 8);
				m_Device.Do("scroll ticker_list_view 4");
				addFeed(209);
				// 1500 ms is five intervals. With the list scrolled away from the top, none of
				// them picks up the new feed.
				Thread.Sleep(1500);
				Assert.Equal(8, ticker.CurrentFeeds.Count);
				m_Device.Do("scroll ticker_list_view 0");
				// Back at the top, polling resumes and the ninth feed arrives.
				TestApp.Until(() => ticker.CurrentFeeds.Count == 9);
			}
			finally
			{
				TickerViewModel.m_RefreshInterval = interval;
			}
		}
	}
}
