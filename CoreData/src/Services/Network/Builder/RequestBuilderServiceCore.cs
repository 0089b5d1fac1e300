/*
 * Turns query capabilities into REST requests: each public method asks the capability for a
 * relative path, joins it to the subclass's BASE_URL and wraps it as a GET request that accepts
 * JSON. The capability arguments arrive from the query classes through as-casts, so a null means
 * the capability lacks the needed interface, and an exception is thrown.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Domains.Contracts;


namespace CoreData.Services.Network.Builder
{
    public abstract class RequestBuilderServiceCore : IRequestBuilderService
    {
        protected abstract string BASE_URL { get; }

        public RequestBuilderServiceCore() { }

        string ConcatBaseUrl(string URL_Params)
        {
            // Joins with a single slash, e.g. base "api" and path "items/5" give "api/items/5".
            return String.Format("{0}/{1}", BASE_URL, URL_Params);
        }

        MvxRestRequest Raw(
            string url,
            string method = "GET",
            string accept = "application/json")
        {
            return new MvxRestRequest(url, method, accept, null);
        }

        public MvxRestRequest Get(int id, IRequestable Capability)
        {
            if (Capability == null)
            {
                throw new Exception("Capability does not support this request method");
            }
            return CreateRequest(Capability.ResourcePath(id));
        }

        public MvxRestRequest Collection(ICollectable Capability)
        {
            if (Capability == null)
            {
                throw new Exception("Capability does not support this request method");
            }
            return CreateRequest(Capability.CollectionPath());
        }

        public MvxRestRequest Collection(int limit, int offset, IPaginatable Capability)
        {
            if (Capability == null)
            {
                throw new Exception("Capability does not support this request method");
            }
            return CreateRequest(Capability.CollectionPath(limit, offset));
        }

        public MvxRestRequest CreateRequest(string URL_Params)
        {
            return Raw(ConcatBaseUrl(URL_Params));
        }
    }
}
