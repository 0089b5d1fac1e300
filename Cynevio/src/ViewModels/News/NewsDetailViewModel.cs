/*
 * Shows one news item, loaded by ID from the news data service when MvvmCross calls Init with
 * VMParameters, and titles the screen with the item's category. Init records whether the screen
 * was opened from a push notification. RefreshData reloads the same item under the shared refresh
 * lock, and NavigateBackCommand opens the news list.
 */
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cynevio.Domains;
using Cynevio.Services.Network;
using static Cynevio.ViewModels.NavMenuViewModel;
using Cirrious.CrossCore;

namespace Cynevio.ViewModels.News
{
    public class NewsDetailViewModel : BaseViewModel
    {
        /// <summary>
        /// Navigation parameters that Init receives; News_id selects the item to load.
        /// </summary>
        public class VMParameters : VMParameters_Base
        {
            public int News_id { get; set; }
            public bool From_Push { get; set; }
        }

        #region Properties 

        private Domains.News m_News;
        public Domains.News News 
        {
            get { return m_News; }
            set { m_News = value; RaisePropertyChanged(() => this.News);
                // Assigning null leaves the previous title in place.
                if(m_News != null)
                {
                    this.Title = m_News.Category;
                }
            }
        }

        public bool Called_From_Push { get; set; }

        #endregion 

        #region Cmd 
        private ICommand m_NavigateBack;
        public ICommand NavigateBackCommand
        {
            get
            {
                return m_NavigateBack ??= new MvxCommand
                    (NavigateBack);
            }
        }
        #endregion 

        #region MemberVariables
        private readonly INewsDataService m_DataService;

        public NewsDetailViewModel(INewsDataService dataService)
        {
            // Only the button is disabled; RefreshData still reloads by the current item's ID when
            // called.
            RefreshButtonEnable = false;
            NavMenuType = NavMenuViewModel.MenuType.News;
            this.m_DataService = dataService;
        }

        #region Loading 
        public void Init(VMParameters parameters)
        {
            base.Init(parameters);
            Called_From_Push = parameters.From_Push;
            LoadNews(parameters.News_id);
        }

        public override void RefreshData()
        {
            // Before the first load succeeds News is null, so there is no ID to reload and the
            // call does nothing.
            if (this.News != null)
                this.LoadNews(this.News.ID);
        }

        private void LoadNews(int News_ID)
        {
            if (Lock_Refresh()) //Abfrage ob Refresh schon im Prozess, wenn ja dann return
                return;

            // The lock is released only in the success callback; failures go to OnError.
            this.m_DataService.Get(
                News_ID,
                (success) =>
                {
                    News = success;
                    Unlock_Refresh();
                },
                OnError);
        }
        #endregion 

        #endregion 

        #region CMD-Helpers
        private void NavigateBack()
        {
            // Opens the list as a new navigation instead of closing this view, passing the News
            // menu type along.
            ShowViewModel<NewsListViewModel>(new VMParameters_Base { Nav_Menu_Type = NavMenuViewModel.MenuType.News }); //Newsliste öffnen
        }
        #endregion 
    }
}
