/*
 * Loads the list of teams and, when a team is selected, that team's detail record, both through
 * the team data service. It exposes them as TeamList and TeamDetail for binding. Unlike the other
 * list screens it takes no refresh lock and sets no title; each callback simply assigns its result
 * when it runs.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cynevio.Domains;
using Cynevio.Services;
using Cynevio.Services.Network;
using Cynevio.Utils;
using Cirrious.CrossCore;
using System.Linq.Expressions;

namespace Cynevio.ViewModels.Team
{
   public class TeamViewModel : BaseViewModel
   {
       #region Properties
       
       private List<Domains.Team> m_TeamList;
       public List<Domains.Team> TeamList
       {
           get { return m_TeamList; }
           set { m_TeamList = value; RaisePropertyChanged(() => TeamList); }
       }

       private Domains.Team m_TeamDetail;
       public Domains.Team TeamDetail 
       {
           get { return m_TeamDetail; }
           set { m_TeamDetail = value; RaisePropertyChanged(() => TeamDetail); }
       }

       #endregion 

       #region Cmd 
       private ICommand m_TeamSelectedCommand;
       public ICommand TeamSelectedCommand
       {
           get
           {
               // The command is created once on first access and then reused; its parameter is the
               // team taken from the list, which must not be null since its ID is read.
               return m_TeamSelectedCommand ??= new MvxCommand<Domains.Team>
                   (DoLoadTeam);
           }
       }
       #endregion 

       #region MemberVariables
       protected readonly ITeamDataService m_DataService;

       public TeamViewModel(ITeamDataService dataService) 
       {
           this.m_DataService = dataService;
           this.DoLoadData(false);
       }
       #endregion 

       #region Private Helper 

       private void DoLoadData(bool IgnoreCache)
       {
           // RefreshData passes true and the constructor false, the same flag the other screens
           // use to bypass the cache on refresh.
           this.m_DataService.GetCollection ((teams) => this.TeamList = teams, this.OnError, IgnoreCache);
       }

       public override void RefreshData()
       {
           this.DoLoadData(true);
       }

        private void DoLoadTeam(Domains.Team item)
        {
            // Only the selected item's ID is used; the detail is fetched anew and replaces
            // TeamDetail when the callback runs.
            this.m_DataService.Get( item.ID, (team) => this.TeamDetail = team, this.OnError, false);
        }
        #endregion 
    }
}
