/*
 * Contracts for the app's network data services, one per domain type, each extending the core
 * IDataService. Results come back through success and error callbacks, and the IgnoreCache and
 * IgnoreRequest flags are passed through to the base fetch. ITeamDataService also offers awaitable
 * forms, which the event query uses to resolve teams.
 */
using System;
using System.Collections.Generic;
using Cynevio.Domains;

namespace Cynevio.Services.Network
{
    public interface IAdvertDataService : CoreData.Services.Network.IDataService<BannerAdvert>
    {
        /// <summary>
        /// IgnoreCache is optional here and defaults to false.
        /// </summary>
        void GetCollection(Action<List<BannerAdvert>> success, Action<Exception> error, bool IgnoreCache = false);
    }

    public interface IContentDataService : CoreData.Services.Network.IDataService<StaticContent>
    {
        /// <summary>
        /// Picks the content item by StaticContent_Type rather than by numeric ID.
        /// </summary>
        void Get(StaticContent_Type StaticContentType, Action<StaticContent> success, Action<Exception> error, bool IgnoreCache);
    }

    public interface IEventDataService : CoreData.Services.Network.IDataService<Event>
    {
        void GetCollection(Action<List<Event>> success, Action<Exception> error, bool IgnoreCache);
    }

    public interface IFeedDataService : CoreData.Services.Network.IDataService<Feed>
    {
        void GetSince(int tickerId, int feedId, Action<List<Feed>> success, Action<Exception> error);
    }

    public interface IImageDataService : CoreData.Services.Network.IDataService<StaticImage>
    {
        /// <summary>
        /// Picks the image by StaticImage_Type rather than by numeric ID.
        /// </summary>
        void Get(StaticImage_Type StaticImageType, Action<StaticImage> success, Action<Exception> error, bool IgnoreCache);
    }

    public interface ILinkDataService : CoreData.Services.Network.IDataService<Link>
    {
        void GetCollection(Action<List<Link>> success, Action<Exception> error, bool IgnoreCache);
    }

    public interface INewsDataService : CoreData.Services.Network.IDataService<News>
    {
        void Get(int id, Action<News> success, Action<Exception> error, bool IgnoreCache);

        /// <summary>
        /// Overload without IgnoreCache; NewsDataService implements it by passing false.
        /// </summary>
        void Get(int id, Action<News> success, Action<Exception> error);

        void GetCollection(Action<List<News>> success, Action<Exception> error, bool IgnoreCache);

        /// <summary>
        /// Paged form; the overload below passes IgnoreRequest as false.
        /// </summary>
        void GetCollection(int limit, int offset, Action<List<News>> success, Action<Exception> error, bool IgnoreCache, bool IgnoreRequest);

        void GetCollection(int limit, int offset, Action<List<News>> success, Action<Exception> error, bool IgnoreCache);
    }

    public interface ITableDataService : CoreData.Services.Network.IDataService<Table>
    {
        void GetCollection(Action<List<Table>> success, Action<Exception> error, bool IgnoreCache);
    }

    public interface ITeamDataService : CoreData.Services.Network.IDataService<Team>
    {
        void Get(int id, Action<Team> success, Action<Exception> error, bool IgnoreCache);

        /// <summary>
        /// Awaitable forms of the callback methods; QueryCollection_Event calls both.
        /// </summary>
        System.Threading.Tasks.Task<Team> Get(int id);

        void GetCollection(Action<List<Team>> success, Action<Exception> error, bool IgnoreCache);

        System.Threading.Tasks.Task<List<Team>> GetCollection();
    }

    public interface ITickerDataService : CoreData.Services.Network.IDataService<Ticker>
    {
        /// <summary>
        /// Requests the first entry of the ticker list, then that ticker by ID; success receives
        /// null when the list is empty.
        /// </summary>
        void GetLastTicker(Action<Ticker> success, Action<Exception> error);

        /// <summary>
        /// Empties both the feed repository and the ticker repository.
        /// </summary>
        void ClearCache();
    }
}
