/*
 * Loads news in pages of m_PageSize through INewsDataService into one bound list. The constructor
 * loads the first page without IgnoreCache. RefreshData reloads it with IgnoreCache set.
 * LoadNextPageCommand appends the page after the items already held. All loads share
 * BaseViewModel's Lock_Refresh guard, so a request made while another load runs is dropped, not
 * queued.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cynevio.Services.Network;

namespace Cynevio.ViewModels.News
{
    /// <summary>
    /// Newsliste, neueste zuerst, seitenweise geladen.
    /// </summary>
    public class NewsListViewModel : BaseViewModel
    {
        /// <summary>
        /// News per page.
        /// </summary>
        public const int m_PageSize = 10;

        private ObservableCollection<Domains.News> m_NewsList;
        public ObservableCollection<Domains.News> NewsList
        {
            get { return m_NewsList; }
            set { m_NewsList = value; RaisePropertyChanged(() => NewsList); }
        }

        private ICommand m_OpenNews;
        public ICommand OpenNewsCommand
        {
            get { return m_OpenNews ??= new MvxCommand<Domains.News>(OpenNews); }
        }

        private ICommand m_LoadNextPage;
        /// <summary>
        /// Runs when the list reaches its end.
        /// </summary>
        public ICommand LoadNextPageCommand
        {
            // The offset is the count already loaded. With 20 news items held it asks for the ten
            // starting at zero-based index 20; with no list yet it asks for the first page.
            get { return m_LoadNextPage ??= new MvxCommand(() => DoLoadData(NewsList == null ? 0 : NewsList.Count, false)); }
        }

        private readonly INewsDataService m_DataService;

        public NewsListViewModel(INewsDataService dataService)
        {
            m_DataService = dataService;
            Title = "NEWS";
            NavMenuType = NavMenuViewModel.MenuType.News;
            DoLoadData(0, false);
        }

        public override void RefreshData()
        {
            DoLoadData(0, true);
        }

        /// <summary>
        /// The first page replaces the list, a later one is appended (on the main thread, where the
        /// list is shown).
        /// </summary>
        private void DoLoadData(int offset, bool IgnoreCache)
        {
            if (Lock_Refresh()) //Abfrage ob Refresh schon im Prozess, wenn ja dann return
                return;
            // The callback is moved to the main thread because the view is bound to NewsList.
            m_DataService.GetCollection(m_PageSize, offset, (List<Domains.News> page) => InvokeOnMainThread(() =>
            {
                // Replacing goes through the setter, which raises a change for NewsList. Appending
                // raises the collection's own add notices one by one. After a refresh the list
                // holds only the first page again, however many pages were shown before.
                if (offset == 0 || NewsList == null)
                    NewsList = new ObservableCollection<Domains.News>(page);
                else
                    foreach (var news in page)
                        NewsList.Add(news);
                // Unlocked only after the page is in the list, so reaching the end during a load
                // can't request the same offset twice.
                Unlock_Refresh();
            }), OnError, IgnoreCache);
        }

        private void OpenNews(Domains.News news)
        {
            // Only the ID travels in the parameters.
            ShowViewModel<NewsDetailViewModel>(new NewsDetailViewModel.VMParameters { News_id = news.ID, Nav_Menu_Type = NavMenuViewModel.MenuType.News });
        }
    }
}
