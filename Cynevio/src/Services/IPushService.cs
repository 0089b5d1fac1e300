/*
 * Contracts for device push registration with channel subscriptions, and for showing the news item
 * or ticker a push names.
 */
using System.Threading.Tasks;
using Cynevio.Domains;

namespace Cynevio.Services
{
    public interface IPushService
    {
        Task<Device> RegisterDevice(Device device);

        Task UnregisterDevice();

        void SubscribeChannel(string channel);

        void UnsubscribeChannel(string channel);
    }

    public interface IPushHandlerService
    {
        void ShowNewsForPush(int news_id);

        void ShowTickerForPush();
    }
}
