/*
 * Serves static images by type. Get wraps the requested StaticImage_Type in a query and hands it
 * to the base DataService, whose repository lookup, REST request and save steps are supplied by
 * the query's overrides. Find casts the repository to IImageRepositoryService, yet the constructor
 * accepts any IRepositoryService<StaticImage>, so the repository registered for this service must
 * be of that type.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using Cirrious.CrossCore;
using CoreData.Services.Repository;
using Cynevio.Services.Repository;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;

namespace Cynevio.Services.Network
{
    public class QueryItem_ByStaticImage_Data : QueryItem<StaticImage>
    {
        /// <summary>
        /// The constructor leaves this at the enum's default, so it must be set before the query
        /// runs; Get sets it in an object initializer.
        /// </summary>
        public StaticImage_Type StaticImageType { get; set; }

        public QueryItem_ByStaticImage_Data(ICapabilityType CapabilityType)
            : base(CapabilityType)
        { }

        #region QueryItem Methods
        /// <summary>
        /// Both branches cast Repository to IImageRepositoryService, so any other repository type
        /// throws InvalidCastException here.
        /// </summary>
        public override StaticImage Find(IRepositoryService<StaticImage> Repository)
        {
            // Random takes any cached image; every other type looks up its own cached image.
            if (StaticImageType == StaticImage_Type.Random)
                return ((IImageRepositoryService)Repository).Random();
            else
                return ((IImageRepositoryService)Repository).FindType(StaticImageType);
        }

        public override MvxRestRequest BuildRestRequest(IRequestBuilderService RequestBuilder)
        {
            // Only Random and Table have endpoints; any other enum value throws here.
            switch (StaticImageType)
            {
                case StaticImage_Type.Random:
                    return RequestBuilder.CreateRequest("static/image");
                case StaticImage_Type.Table:
                    return RequestBuilder.CreateRequest("static/image/table");
                default:
                    throw new NotImplementedException("specified type is not implemented");
            }
        }

        public override void SaveData_InRepository(IRepositoryService<StaticImage> Repository, StaticImage data)
        {
            // UpdateOrInsert keeps a single stored row per image rather than adding duplicates.
            Repository.UpdateOrInsert(data);
        }
        #endregion
    }

    /// <summary>
    /// Implements only single-item lookup by type, since there is no collection or ID path for
    /// images.
    /// </summary>
    public class ImageDataService : DataService<StaticImage>, IImageDataService, IStatic
    {
        public ImageDataService(IMvxJsonRestClient restClient, IRepositoryService<StaticImage> repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            // Images are cached for a month.
            this.Cache_Duration = CacheDuration.ONE_MONTH;
        }

        /// <summary>
        /// IgnoreCache is handed unchanged to the base Get. Unlike the other services' Get calls,
        /// no IgnoreRequest argument is passed here.
        /// </summary>
        public void Get(StaticImage_Type StaticImageType, Action<StaticImage> success, Action<Exception> error, bool IgnoreCache)
        {
            QueryItem_ByStaticImage_Data query = new QueryItem_ByStaticImage_Data(this) { StaticImageType = StaticImageType };
            base.Get(query, success, error, IgnoreCache);
        }
    }
}
