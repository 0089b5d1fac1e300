/*
 * Supplies the core request builder with one fixed, versioned base URL; BaseUrl exposes that same
 * value publicly.
 */
using CoreData.Services.Network.Builder;

namespace Cynevio.Services.Network.Builder
{
    public class RequestBuilderService : RequestBuilderServiceCore
    {
        protected override string BASE_URL
        {
            get
            {
                return "http://www.clubapp.example/app/v1_01/index.php";
            }
        }

        public string BaseUrl()
        {
            return this.BASE_URL;
        }
    }
}
