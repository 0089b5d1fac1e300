/*
 * Builds each screen's view model through m_App.Load and waits with TestApp.Until for its
 * asynchronous loading. It then runs commands and checks the result through LastShown, the request
 * the last navigation made, or WebPages, the pages opened outside the app. Load(request) builds
 * the next view model from that request, with its parameters, so a navigation can be followed
 * across screens. Server data is changed with EditData when a reload must be seen.
 */
using System.Linq;
using Cirrious.CrossCore;
using Cynevio.Services;
using Cynevio.Utils;
using Cynevio.ViewModels;
using Cynevio.ViewModels.Event;
using Cynevio.ViewModels.External;
using Cynevio.ViewModels.News;
using Cynevio.ViewModels.Radio;
using Cynevio.ViewModels.Table;
using Cynevio.ViewModels.Team;
using Cynevio.ViewModels.Ticker;
using Newtonsoft.Json.Linq;
using Xunit;
using MenuType = Cynevio.ViewModels.NavMenuViewModel.MenuType;

namespace Cynevio.Tests
{
	/// <summary>
	/// Each screen's view model as the app creates it, on the club web service stand-in.
	/// </summary>
	public class ScreenTests
	{
		private readonly TestApp m_App = new TestApp();

		[Fact]
		public void NewsListPagesNewestFirstAndOpensADetailWithItsLinksAndBack()
		{
			// The first page holds 10 news, newest first.
			var list = m_App.Load<NewsListViewModel>();
			TestApp.Until(() => list.NewsList.Count == 10);
			Assert.Equal("Weihnachtsfeier im Stadion", list.NewsList[0].Title);
			TestApp.Until(() => !list.Refresh_InProgress);
			// The next page is asked for only after the first refresh has ended.
			list.LoadNextPageCommand.Execute(null);
			// The second page adds two rows, 12 in all, and index 11 holds the oldest.
			TestApp.Until(() => list.NewsList.Count == 12);
			Assert.Equal("Sieg im Derby", list.NewsList[11].Title);

			list.OpenNewsCommand.Execute(list.NewsList[0]);
			// The detail is built from the request the open command made, so it receives that news
			// item.
			var detail = m_App.Load<NewsDetailViewModel>(m_App.LastShown());
			TestApp.Until(() => detail.News != null);
			Assert.Equal("<p>Weihnachtsfeier im Stadion: Der SV Musterstadt berichtet.</p>", detail.News.Content);
			Assert.Equal("http://www.sv-musterstadt.example/news/12", detail.News.Links.First().Link_Ref);
			Assert.Equal("SPIELBERICHT", detail.Title);

			detail.NavigateBackCommand.Execute(null);
			// Back navigates to the news list again.
			Assert.Equal(typeof(NewsListViewModel), m_App.LastShown().ViewModelType);
		}

		[Fact]
		public void TickerShowsTheLatestMatchWithFormattedFeedsAndAGoalReloadsTheScore()
		{
			var ticker = m_App.Load<TickerViewModel>();
			// Waits for all three: the seven feeds, the guest team and the end of the refresh.
			TestApp.Until(() => ticker.CurrentFeeds.Count == 7 && ticker.CurrentTicker.Guest != null && !ticker.Refresh_InProgress);
			Assert.Equal("FC Beispielstadt", ticker.CurrentTicker.Guest.Name);
			// The feed text is built from the feed's kind and player, with its comment on a second
			// line when present.
			Assert.Equal("Tor durch Ben Einwechsel\nTraumtor in den Winkel", ticker.CurrentFeeds[0].Feed_Content);
			Assert.Equal("Kopfballtor durch Max Stürmer", ticker.CurrentFeeds[5].Feed_Content);
			Assert.Equal("2 - 1", ticker.CurrentTicker.Score_SecondHalf);

			TestApp.EditData(data =>
			{
				var match = data["tickers"][1];
				// Raises the guest's second-half goals to 2 and adds a type 10 feed in minute 85.
				match["goals_guest_2"] = 2;
				((JArray)match["feeds"]).Add(JObject.FromObject(new { id = 208, minute = "85", player = "Karl Gast", type = 10 }));
			});
			ticker.RefreshFeeds();
			// RefreshFeeds also reloads the score, which changes from 2 - 1 to 2 - 2.
			TestApp.Until(() => ticker.CurrentTicker.Score_SecondHalf == "2 - 2");
			// The newest feed comes first.
			Assert.Equal("Tor durch Karl Gast", ticker.CurrentFeeds[0].Feed_Content);

			TestApp.EditData(data => data["tickers"] = new JArray());
			ticker.RefreshData();
			// With no tickers on the server, the current ticker becomes null once the refresh
			// ends.
			TestApp.Until(() => ticker.CurrentTicker == null && !ticker.Refresh_InProgress);
		}

		[Fact]
		public void GamePlanFindsTheLastNextAndRunningGame()
		{
			var plan = m_App.Load<EventViewModel>();
			TestApp.Until(() => plan.EventList != null && plan.NextGame.Guest != null);
			Assert.Equal(3, plan.LastGame.ID);
			Assert.Equal(4, plan.NextGame.ID);
			// The current game is game 3, the same as the last game.
			Assert.Equal(3, plan.CurrentGame.ID);
			Assert.Equal("SV Musterstadt", plan.NextGame.Guest.Name);
			// The plan scrolls to index 2.
			Assert.Equal(2, plan.ScrollToElementToggle);
		}

		[Fact]
		public void TableRanksTheTeamsWithTheirColours()
		{
			var table = m_App.Load<TableViewModel>();
			TestApp.Until(() => table.TableList != null);
			var favourite = table.TableList[1];
			Assert.Equal("SV Musterstadt", favourite.Team.Name);
			// The favourite sits at list index 1 with Position 2.
			Assert.Equal(2, favourite.Position);
			Assert.Equal(new[] { 238, 28, 37 }, new[] { favourite.TextColor.R, favourite.TextColor.G, favourite.TextColor.B });
			Assert.Equal(208, favourite.BackgroundColor.R);
			// Rows other than the favourite have background R 255 and text R 0.
			Assert.Equal(255, table.TableList[2].BackgroundColor.R);
			Assert.Equal(0, table.TableList[2].TextColor.R);
			// The table scrolls to the favourite's index 1.
			Assert.Equal(1, table.ScrollToElementToggle);
		}

		[Fact]
		public void TeamsListAndDetail()
		{
			var teams = m_App.Load<TeamViewModel>();
			TestApp.Until(() => teams.TeamList.Count == 6);
			// Selecting the fourth team loads its detail asynchronously.
			teams.TeamSelectedCommand.Execute(teams.TeamList[3]);
			TestApp.Until(() => teams.TeamDetail != null);
			Assert.Equal("VfL Südheim", teams.TeamDetail.Name);
		}

		[Fact]
		public void RadioShowsTheBannerThatOpensItsLink()
		{
			var radio = m_App.Load<RadioViewModel>();
			TestApp.Until(() => radio.AdViewModel.HomeBanner != null && radio.EventViewModel.EventList != null);
			radio.AdViewModel.HomeBannerClickedCommand.Execute(null);
			// The banner click opens its link outside the app, and that link is the only page
			// recorded.
			Assert.Equal(new[] { "http://www.stadtwerke.example/" }, m_App.WebPages);
		}

		[Fact]
		public void SettingsAreKept()
		{
			var settings = m_App.Load<SettingsViewModel>();
			Assert.True(settings.PushNews);
			settings.PushNews = false;
			Settings.ShowVideoFailed = true;
			settings.ShowVideo = false;
			// PushNews is stored, so a new SettingsViewModel reads it back as false.
			Assert.False(new SettingsViewModel().PushNews);
			Assert.False(Settings.ShowVideoEnable);
			// Turning the video off also clears ShowVideoFailed.
			Assert.False(Settings.ShowVideoFailed);
		}

		[Fact]
		public void ImprintOpensTheDevelopersPage()
		{
			var imprint = m_App.Load<ImprintViewModel>();
			Assert.Equal("IMPRESSUM", imprint.Title);
			imprint.OpenRalmeroCommand.Execute(null);
			// OpenRalmeroCommand opens a single external page.
			Assert.Equal(new[] { "http://www.developer.example/" }, m_App.WebPages);
		}

		[Fact]
		public void SideInfoOpensTickerRadioAndPlayReport()
		{
			var side = m_App.Load<SideInfoViewModel>();
			// Waits for the embedded table view model to load before running the commands.
			TestApp.Until(() => side.TableViewModel.TableList != null);
			side.OpenLiveTickerCommand.Execute(null);
			Assert.Equal(typeof(TickerViewModel), m_App.LastShown().ViewModelType);
			side.OpenFanRadioCommand.Execute(null);
			Assert.Equal(typeof(RadioViewModel), m_App.LastShown().ViewModelType);
			side.OpenPlayReportCommand.Execute(null);
			// The play report opens the news list marked with the News menu type.
			Assert.Equal(MenuType.News, m_App.Load<NewsListViewModel>(m_App.LastShown()).NavMenuType);
		}

		[Fact]
		public void MenuOpensTheSelectedScreenClosesAndMarksIt()
		{
			var menu = m_App.Load<NavMenuViewModel>();
			// The menu offers 12 items once loaded.
			TestApp.Until(() => menu.MenuItems.Count == 12);
			var closed = 0;
			// Counts only the changes where CloseNavMenu turns true.
			menu.PropertyChanged += (s, e) => closed += e.PropertyName == "CloseNavMenu" && menu.CloseNavMenu ? 1 : 0;

			menu.SelectItemCommand.Execute(menu.MenuItems.Single(i => i.Title == "SPIELPLAN"));
			Assert.Equal(MenuType.GamePlan, m_App.Load<EventViewModel>(m_App.LastShown()).NavMenuType);
			// One selection closes the menu exactly once.
			Assert.Equal(1, closed);
			menu.UpdateSelectedItem(MenuType.GamePlan);
			// UpdateSelectedItem marks only the given item.
			Assert.Equal(new[] { "SPIELPLAN" }, menu.MenuItems.Where(i => i.IsSelected).Select(i => i.Title));

			menu.SelectItemCommand.Execute(menu.MenuItems.Single(i => i.Title == "TICKETS"));
			// TICKETS opens an external page that carries its title.
			var page = m_App.Load<ExternalViewModel>(m_App.LastShown());
			Assert.Equal("TICKETS", page.Title);
			page.OpenInBrowserCommand.Execute(null);
			// Opening it in the browser records its address as the only web page.
			Assert.Equal(new[] { "http://tickets.sv-musterstadt.example/" }, m_App.WebPages);
		}

		[Fact]
		public void PushOpensTheNewsWithBackToTheListOrTheTicker()
		{
			var push = m_App.Resolve<IPushHandlerService>();
			push.ShowNewsForPush(11);
			var detail = m_App.Load<NewsDetailViewModel>(m_App.LastShown());
			// A detail opened from a push carries Called_From_Push.
			Assert.True(detail.Called_From_Push);
			TestApp.Until(() => detail.News.Title == "Spielbericht: 3:1 gegen Nordhausen");

			push.ShowTickerForPush();
			// A ticker push shows the ticker view model.
			Assert.Equal(typeof(TickerViewModel), m_App.LastShown().ViewModelType);
		}

		[Fact]
		public void HandicapPageShowsItsContent()
		{
			var handicap = m_App.Load<HandicapViewModel>();
			TestApp.Until(() => handicap.Content != null);
			// The handicap page's static content loads asynchronously before it can be read.
			Assert.Contains("Rollstuhlfahrer", handicap.Content.Content);
		}
	}
}
