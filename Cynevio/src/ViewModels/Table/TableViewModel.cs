/*
 * Loads the league table through the table data service and tells the view where to scroll: to the
 * first row marked as favorite, or to the top. The constructor loads with the cache allowed and
 * RefreshData bypasses it. Both share the refresh lock, which the success callback releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cynevio.Domains;
using Cynevio.Services;
using Cynevio.Services.Network;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Cynevio.ViewModels.Table
{
    public class TableViewModel : BaseViewModel
    {
        #region Properties 

        private List<Domains.Table> m_TableList;
        public List<Domains.Table> TableList 
        {
            get { return m_TableList; }
            set { m_TableList = value; RaisePropertyChanged(() => TableList); } 
        }
        #endregion 

        #region MemberVariables
        protected readonly ITableDataService m_TableDataService;

        public TableViewModel(ITableDataService tableDataService)
        {
            this.m_TableDataService = tableDataService;
            this.Title = "TABELLE 3. LIGA";
            this.NavMenuType = NavMenuViewModel.MenuType.LeagueTable;
            DoLoadData(false);
        }

        #endregion 
        #region Cmd 

        public override void RefreshData()
        {
            this.DoLoadData(true);
        }
        #endregion 

        #region Private Helper 
        /// <summary>
        /// Den zu ladende Datensatz aus Datenbank oder Cache holen 
        /// </summary>
        /// <param name="IgnoreCache"></param>
        private void DoLoadData(bool IgnoreCache)
        {
            if (Lock_Refresh()) //Abfrage ob Refresh schon im Prozess, wenn ja dann return
                return;
            // The lock is released only inside this success callback; failures go to OnError.
            this.m_TableDataService.GetCollection
                ((table) =>
                {
                    this.TableList = table;

                    // Where keeps list order, so the topmost favorite row wins; a row counts as
                    // favorite only when Favorite equals 1.
                    var FirstFavorite = TableList.Where(x => x.Favorite == 1).FirstOrDefault();

                    // Example: a favorite at position 4 gives ScrollToElementToggle 4.
                    this.ScrollToElementToggle = (FirstFavorite != null) ? TableList.IndexOf(FirstFavorite) : 0; //Falls kein Favorit gesetzt, wird zum Index 0 gescrollt
                    this.Unlock_Refresh();
                },
                    OnError, IgnoreCache);
        }

        #endregion 
    }
}
