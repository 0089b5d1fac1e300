/*
 * Navigates from a push message to its page through ShowViewModel, inherited from
 * MvxNavigatingObject. A news message opens that news item's detail page with From_Push set. A
 * ticker message opens the live ticker.
 */
using Cirrious.MvvmCross.ViewModels;
using Cynevio.ViewModels;
using Cynevio.ViewModels.News;
using Cynevio.ViewModels.Ticker;

namespace Cynevio.Services
{
    /// <summary>
    /// Opens the screen that a push message points to.
    /// </summary>
    public class PushHandlerService : MvxNavigatingObject, IPushHandlerService
    {
        public void ShowNewsForPush(int news_id)
        {
            ShowViewModel<NewsDetailViewModel>(new NewsDetailViewModel.VMParameters
            {
                News_id = news_id,
                From_Push = true,
                Nav_Menu_Type = NavMenuViewModel.MenuType.News
            });
        }

        public void ShowTickerForPush()
        {
            // Nav_Menu_Type carries the section that matches each page.
            ShowViewModel<TickerViewModel>(new BaseViewModel.VMParameters_Base { Nav_Menu_Type = NavMenuViewModel.MenuType.LiveTicker });
        }
    }
}
