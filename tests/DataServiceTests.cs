/*
 * Exercises the cache-first loading shared by the data services. Page and TestApp.Answer turn the
 * callback-style calls into plain return values. TestApp.EditData changes the server's data
 * between calls, so each assertion shows whether stored rows or a fresh request answered. The
 * tests cover cache duration, ignoreCache, short pages, offline fallback, type-keyed static data,
 * error delivery, and the removal of expired rows at start. A nested subclass reaches
 * RepositoryServiceBase's shared connection to end the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using CoreData.Domains.Contracts;
using CoreData.Services.Repository;
using Cynevio.Domains;
using Cynevio.Services.Network;
using Cynevio.Services.Repository;
using Xunit;

namespace Cynevio.Tests
{
	/// <summary>
	/// The cache-first loader behind every data call, on the app's own services.
	/// </summary>
	public class DataServiceTests
	{
		/// <summary>
		/// A fresh TestApp per test keeps stored rows from leaking between tests.
		/// </summary>
		private readonly TestApp m_App = new TestApp();

		private static List<News> Page(INewsDataService news, int limit, int offset, bool ignoreCache = false)
		{
			// Answer waits for one of the callbacks and returns the ok value. An error surfaces as
			// an exception, which AnyOtherErrorReachesTheErrorCallback relies on.
			return TestApp.Answer<List<News>>((ok, error) => news.GetCollection(limit, offset, ok, error, ignoreCache));
		}

		[Fact]
		public void StoredRowsAnswerWithinTheDurationAndAreAskedAgainPastItOrWithIgnoreCache()
		{
			var news = m_App.Resolve<INewsDataService>();
			// Nothing is stored yet, so this first call asks the server and keeps the page.
			Assert.Equal("Weihnachtsfeier im Stadion", Page(news, 5, 0)[0].Title);
			// EditData changes only the server's data; rows already stored keep the old title.
			TestApp.EditData("Weihnachtsfeier im Stadion", "Weihnachtsfeier abgesagt");

			// Inside the cache duration the stored row still answers.
			Assert.Equal("Weihnachtsfeier im Stadion", Page(news, 5, 0)[0].Title);
			Assert.Equal("Weihnachtsfeier abgesagt", Page(news, 5, 0, ignoreCache: true)[0].Title);

			TestApp.EditData("Weihnachtsfeier abgesagt", "Weihnachtsfeier verschoben");
			// NO_CACHE makes every later call ask the server, even without ignoreCache.
			news.Cache_Duration = CacheDuration.NO_CACHE;
			Assert.Equal("Weihnachtsfeier verschoben", Page(news, 5, 0)[0].Title);
		}

		[Fact]
		public void APageShorterThanItsLimitIsAskedAgain()
		{
			var news = m_App.Resolve<INewsDataService>();
			// With limit 10 and offset 0 the first page is full.
			Assert.Equal(10, Page(news, 10, 0).Count);
			// The second page holds only two rows, fewer than its limit of 10.
			Assert.Equal(new[] { 2, 1 }, Page(news, 10, 10).Select(n => n.ID));
			TestApp.EditData("Trainingsauftakt nach der Winterpause", "Trainingsauftakt verschoben");
			// Because that page came back short, the same call asks the server again, and the
			// edited title shows at once.
			Assert.Equal("Trainingsauftakt verschoben", Page(news, 10, 10)[0].Title);
		}

		[Fact]
		public void OfflineTheStoredRowsAnswer()
		{
			var teams = m_App.Resolve<ITeamDataService>();
			// The online call with ignoreCache false stores the teams that the offline calls fall
			// back on.
			var stored = TestApp.Answer<List<Team>>((ok, error) => teams.GetCollection(ok, error, false));

			m_App.Offline();
			// Even with ignoreCache true, a failing request answers with the stored rows.
			Assert.Equal(stored.Count, TestApp.Answer<List<Team>>((ok, error) => teams.GetCollection(ok, error, true)).Count);
			m_App.CutShort();
			Assert.Equal(stored.Count, TestApp.Answer<List<Team>>((ok, error) => teams.GetCollection(ok, error, true)).Count);
		}

		[Fact]
		public void StaticImagesAndContentLoadByTheirType()
		{
			var images = m_App.Resolve<IImageDataService>();
			// Get by type returns the stored row whose Type is "table".
			Assert.Equal("table", TestApp.Answer<StaticImage>((ok, error) => images.Get(StaticImage_Type.Table, ok, error, false)).Type);
			Assert.NotNull(TestApp.Answer<StaticImage>((ok, error) => images.Get(StaticImage_Type.Random, ok, error, false)));
			var content = m_App.Resolve<IContentDataService>();
			Assert.Equal("HISTORIE", TestApp.Answer<StaticContent>((ok, error) => content.Get(StaticContent_Type.History, ok, error, false)).Title);
		}

		[Fact]
		public void AnyOtherErrorReachesTheErrorCallback()
		{
			var news = m_App.Resolve<INewsDataService>();
			// The server has no news 99, so the error callback fires and Answer rethrows it.
			Assert.Throws<HttpRequestException>(() => TestApp.Answer<News>((ok, error) => news.Get(99, ok, error)));
		}

		/// <summary>Ends the app's process: the shared connection is closed, as at a new start.</summary>
		private class Process : RepositoryServiceBase
		{
			/// <summary>
			/// The constructor is private and passes nulls; only the static End is called.
			/// </summary>
			private Process() : base(null, null) { }

			public static void End()
			{
				// m_locker keeps the dispose and the reset of m_Connection together for any code
				// that also locks on it.
				lock (m_locker)
				{
					m_Connection.Dispose();
					// Leaving the field null means the next Initialize starts without the old
					// connection.
					m_Connection = null;
				}
			}
		}

		[Fact]
		public void EachStartRemovesRowsPastTheirTablesLifetimeAndClearDropsTheTables()
		{
			var repository = m_App.Resolve<ITeamRepositoryService>();
			// A timestamp 100 days back puts row 101 past the team table's lifetime, while row 102
			// keeps its default timestamp.
			repository.Insert(new Team { ID = 101, Name = "alt", Timestamp = DateTime.Now.AddDays(-100) });
			repository.Insert(new Team { ID = 102, Name = "neu" });

			Process.End();
			// Initialize after End is the new start that removes expired rows.
			m_App.Initialize();
			// The repository is resolved again so it comes from the new start.
			repository = m_App.Resolve<ITeamRepositoryService>();
			Assert.Null(repository.Find(101));
			Assert.Equal("neu", repository.Find(102).Name);

			RepositoryServiceBase.ClearDatabase();
			// Once the tables are dropped, any query on them throws.
			Assert.ThrowsAny<Exception>(() => repository.Count);
		}
	}
}
