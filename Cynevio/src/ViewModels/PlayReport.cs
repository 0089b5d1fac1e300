using Cynevio.ViewModels.News;

namespace Cynevio.ViewModels
{
    public partial class SideInfoViewModel
    {
        /// <summary>
        /// Match reports are news: opens the news list.
        /// </summary>
        private void OpenPlayReport()
        {
            ShowViewModel<NewsListViewModel>(new VMParameters_Base { Nav_Menu_Type = NavMenuViewModel.MenuType.News });
        }
    }
}

namespace Cynevio.ViewModels.Ticker
{
    public partial class TickerViewModel
    {
        /// <summary>
        /// Match reports are news: opens the news list.
        /// </summary>
        private void OpenPlayReport()
        {
            ShowViewModel<NewsListViewModel>(new VMParameters_Base { Nav_Menu_Type = NavMenuViewModel.MenuType.News });
        }
    }
}
