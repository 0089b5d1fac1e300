/*
 * Checks the app's start-up wiring and its repositories. Reflection finds every concrete data
 * service and view model, and each must resolve or load from the MvvmCross container. The app
 * start must show the splash once while the video setting is on, and the news list on the next
 * start. Each repository must order, filter and page the rows it stores. Every test works on the
 * TestApp built in the field initializer, so registrations exist before the first Mvx.Resolve
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.ViewModels;
using CoreData.Services;
using CoreData.Services.Network;
using CoreData.Services.Network.QueryData;
using CoreData.Services.Repository;
using Cynevio.Domains;
using Cynevio.Services.Network;
using Cynevio.Services.Repository;
using Cynevio.Utils;
using Cynevio.ViewModels;
using Cynevio.ViewModels.News;
using Xunit;

namespace Cynevio.Tests
{
	/// <summary>
	/// The app's start: what App.Initialize registers, the start screen, the repositories' queries.
	/// </summary>
	public class AppTests
	{
		/// <summary>
		/// xUnit creates a new instance of the test class for every test, so each test gets its own
		/// TestApp and starts from its own state.
		/// </summary>
		private readonly TestApp m_App = new TestApp();

		[Fact]
		public void EveryDataServiceAndViewModelCanBeCreated()
		{
			// Only concrete classes count, so abstract bases, interfaces, structs and enums never
			// reach the service or view model checks below.
			var types = typeof(App).Assembly.GetTypes().Where(t => !t.IsAbstract && t.IsClass).ToList();
			// Comparing generic type definitions matches any closed IDataService<T>, whatever its
			// entity type.
			var services = types.Where(t => t.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDataService<>)));
			foreach (var service in services)
				Assert.IsType(service, Mvx.Resolve(service.GetInterfaces().Single(i => i.Name == "I" + service.Name)));
			// services is a lazy query, re-run by Count(). The count pins the number of data
			// services at ten, so adding or removing one fails here.
			Assert.Equal(10, services.Count());

			// Each view model is loaded with null parameter and state bundles, so it must build
			// from its constructor dependencies alone.
			foreach (var viewModel in types.Where(t => typeof(IMvxViewModel).IsAssignableFrom(t)))
				Assert.NotNull(Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(new MvxViewModelRequest(viewModel, null, null, MvxRequestedBy.UserAction)));
		}

		[Fact]
		public void WithTheSplashVideoOnTheAppStartsWithTheSplashOnceThenWithTheNewsList()
		{
			// The test needs the video setting to be on by default for a fresh TestApp.
			Assert.True(Settings.ShowVideoEnable);
			Mvx.Resolve<IMvxAppStart>().Start();
			Assert.Equal(typeof(SplashViewModel), m_App.LastShown().ViewModelType);

			// keepSettings keeps what the first start stored. The second start is then read from
			// next rather than m_App.
			var next = new TestApp(keepSettings: true);
			Mvx.Resolve<IMvxAppStart>().Start();
			// Because the first start showed the splash, the second start goes straight to the
			// news list.
			Assert.Equal(typeof(NewsListViewModel), next.LastShown().ViewModelType);
		}

		[Fact]
		public void RepositoriesAnswerTheirOwnQueries()
		{
			var news = m_App.Resolve<INewsRepositoryService>();
			// The Create_Date values 100, 300 and 200 give the newest-first order 2, 3, 1.
			news.InsertAll(new List<News> { new News { ID = 1, Create_Date = 100 }, new News { ID = 2, Create_Date = 300 }, new News { ID = 3, Create_Date = 200 } });
			// Paginate(2, 1) skips one row of that order (ID 2) and takes two, giving 3 and 1.
			Assert.Equal(new[] { 3, 1 }, news.Paginate(2, 1).Select(n => n.ID));
			// A plain paginable repository built from the shared connection factory and storage
			// service reads the same News table.
			var paginable = new PaginableRepositoryService<News>(Mvx.Resolve<ISQLiteConnectionFactory>(), Mvx.Resolve<IStorageService>());
			// Limit 3 from offset 0 returns all three rows; the null first argument is accepted.
			Assert.Equal(3, new QueryCollection_Paginable<News>(null, 3, 0).Find(paginable).Count);

			var events = m_App.Resolve<IEventRepositoryService>();
			events.InsertAll(new List<Event> { new Event { ID = 1, Scheduled_At = 200 }, new Event { ID = 2, Scheduled_At = 100 } });
			// Events come back by Scheduled_At ascending, so 100 before 200 gives IDs 2 and 1.
			Assert.Equal(new[] { 2, 1 }, events.FindAll().Select(e => e.ID));

			var table = m_App.Resolve<ITableRepositoryService>();
			table.InsertAll(new List<Table> {
				new Table { ID = 1, Points = 30, Goals = 12, Counter_Goals = 8 },
				new Table { ID = 2, Points = 30, Goals = 10, Counter_Goals = 4 },
				new Table { ID = 3, Points = 31, Goals = 1, Counter_Goals = 9 } });
			// Points decide first, so ID 3 leads with 31 despite 1:9. At 30 points ID 2 (10:4)
			// comes before ID 1 (12:8), so goals scored alone do not break the tie.
			Assert.Equal(new[] { 3, 2, 1 }, table.FindAll().Select(t => t.ID));

			var feeds = m_App.Resolve<IFeedRepositoryService>();
			// Feeds are stored under a key passed first; key 8's row must not appear under key 7.
			feeds.InsertAll(7, new List<Feed> { new Feed { ID = 1 }, new Feed { ID = 2 } });
			feeds.InsertAll(8, new List<Feed> { new Feed { ID = 3 } });
			Assert.Equal(new[] { 1, 2 }, feeds.FindAll(7).Select(f => f.ID));

			var links = m_App.Resolve<INewsLinkRepositoryService>();
			// Unlike feeds, links take the list first and the key second.
			links.InsertAll(new List<NewsLink> { new NewsLink { Link_Ref = "a" }, new NewsLink { Link_Ref = "b" } }, 5);
			links.InsertAll(new List<NewsLink> { new NewsLink { Link_Ref = "c" } }, 5);
			links.InsertAll(new List<NewsLink> { new NewsLink { Link_Ref = "d" } }, 6);
			// A second InsertAll for key 5 leaves only its own row "c", while the row for key 6
			// stays apart.
			Assert.Equal(new[] { "c" }, links.FindAll(5).Select(l => l.Link_Ref));

			var content = m_App.Resolve<IContentRepositoryService>();
			content.InsertAll(new List<StaticContent> { new StaticContent { ID = 1, Type = "history" }, new StaticContent { ID = 2, Type = "handicap" } });
			// The enum value is matched against the stored Type string, so Handicap finds the row
			// typed "handicap".
			Assert.Equal(2, content.FindType(StaticContent_Type.Handicap).ID);

			var images = m_App.Resolve<IImageRepositoryService>();
			// On an empty table Random returns null instead of throwing.
			Assert.Null(images.Random());
			images.InsertAll(new List<StaticImage> { new StaticImage { ID = 1, Type = "random" }, new StaticImage { ID = 2, Type = "table" } });
			Assert.Equal(2, images.FindType(StaticImage_Type.Table).ID);
			// Random draws from all rows, whatever their type. Over 50 draws from two rows, the
			// chance of never seeing one ID is 2 × 0.5^50.
			var seen = Enumerable.Range(0, 50).Select(i => images.Random().ID).Distinct();
			Assert.Equal(new[] { 1, 2 }, seen.OrderBy(id => id));
		}
	}
}
