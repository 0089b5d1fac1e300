/*
 * Loads the club's static Handicap content through IContentDataService into the bindable Content.
 * The constructor loads without IgnoreCache and RefreshData loads with it. Both go through
 * DoLoadData's Lock_Refresh guard, so only one load runs at a time.
 */
using Cynevio.Domains;
using Cynevio.Services.Network;

namespace Cynevio.ViewModels
{
    /// <summary>
    /// Fans mit Handicap: the club's static page of that type.
    /// </summary>
    public class HandicapViewModel : BaseViewModel
    {
        private StaticContent m_Content;
        public StaticContent Content
        {
            get { return m_Content; }
            set { m_Content = value; RaisePropertyChanged(() => Content); }
        }

        protected readonly IContentDataService m_ContentDataService;

        public HandicapViewModel(IContentDataService contentDataService)
        {
            m_ContentDataService = contentDataService;
            Title = "FANS MIT HANDICAP";
            NavMenuType = NavMenuViewModel.MenuType.Handicap;
            // The load starts during construction, so Content stays null until the callback runs.
            DoLoadData(false);
        }

        public override void RefreshData()
        {
            DoLoadData(true);
        }

        private void DoLoadData(bool IgnoreCache)
        {
            // A call made while a load is running returns at once without waiting and without
            // queuing.
            if (Lock_Refresh()) //Abfrage ob Refresh schon im Prozess, wenn ja dann return
                return;
            m_ContentDataService.Get(StaticContent_Type.Handicap, content =>
            {
                Content = content;
                // The lock is released only after Content is set.
                Unlock_Refresh();
            }, OnError, IgnoreCache);
        }
    }
}
