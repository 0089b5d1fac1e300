/*
 * Loads every event through the event data service and derives from it the most recent past game,
 * the next upcoming game and the earliest game in progress. The view binds to these and to the
 * full list. The constructor starts a load that may use the cache, and RefreshData starts one that
 * bypasses it. Both go through DoLoadData, which takes the shared refresh lock. SetEvents releases
 * the lock once results arrive and also sets ScrollToElementToggle so the view can scroll to the
 * last or next game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cynevio.Domains;
using Cynevio.Services;
using Cynevio.Services.Network;
using Cynevio.Utils;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

namespace Cynevio.ViewModels.Event
{
    public class EventViewModel : BaseViewModel
    {
        #region Properties 

        private List<Domains.Event> m_EventList;
        public List<Domains.Event> EventList 
        {
            get { return m_EventList; }
            set { m_EventList = value; RaisePropertyChanged(() => EventList); } 
        }

        private Domains.Event m_LastGame;
        public Domains.Event LastGame 
        {
            get { return m_LastGame; }
            set { m_LastGame = value; RaisePropertyChanged(() => LastGame); } 
        }

        private Domains.Event m_NextGame;
        public Domains.Event NextGame 
        {
            get { return m_NextGame; }
            set { m_NextGame = value; RaisePropertyChanged(() => NextGame); } 
        }

        private Domains.Event m_CurrentGame;
        public Domains.Event CurrentGame 
        {
            get { return m_CurrentGame; }
            set { m_CurrentGame = value; RaisePropertyChanged(() => CurrentGame); } 
        }

        private String m_TitleImage = "http://placehold.it/800x400";
        public String TitleImage 
        {
            get { return m_TitleImage; }
            set { m_TitleImage = value; RaisePropertyChanged(() => TitleImage); } 
        }
        #endregion 

        #region MemberVariables
        protected readonly IEventDataService m_EventDataService;

        public EventViewModel(IEventDataService eventDataService)
        {
            this.m_EventDataService = eventDataService;
            this.Title = "SPIELPLAN";
            this.NavMenuType = NavMenuViewModel.MenuType.GamePlan;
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
            // The lock taken above is released only in SetEvents, the success callback; failures
            // go to OnError instead.
            this.m_EventDataService.GetCollection(
                (events) => this.SetEvents(events),
                this.OnError,
                IgnoreCache);
        }

        private void SetEvents(List<Domains.Event> AllEvents)
        {
            // This is the current moment, not the start of the day, converted with
            // FromLocalToUnixTime and compared directly with each Scheduled_At.
            long today = DateTime.Now.FromLocalToUnixTime();
            this.EventList = AllEvents;

            #region Ermitteln Lastgame ---------------------------------------------------------
            // An event at exactly the current time counts as the last game, not the next. Example:
            // with today 1000 and events at 900, 1000 and 1100, LastGame is the one at 1000 and
            // NextGame the one at 1100.
            LastGame = AllEvents.Where(ev => ev.Scheduled_At <= today).OrderByDescending(ev => ev.Scheduled_At).FirstOrDefault();

            #endregion 
            #region Ermitteln Next Game ---------------------------------------------------------
            NextGame = AllEvents.Where(ev => ev.Scheduled_At > today).OrderBy(ev => ev.Scheduled_At).FirstOrDefault();

            #endregion 
            #region Ermitteln Current Game ---------------------------------------------------------
            // Chosen by status alone, independent of today; if several are in progress the
            // earliest scheduled wins, and it is null if none is.
            CurrentGame = AllEvents.Where(ev => ev.Status == (int)Domains.Event.EventStatus.In_Progress).OrderBy(ev => ev.Scheduled_At).FirstOrDefault(); //Status 1 = Läuft

            #endregion 

            // Prefers the last game's index and falls back to the next game's. IndexOf searches
            // EventList in the order the service delivered it. If neither game was found,
            // IndexOf(null) gives -1 unless the list holds a null entry.
            this.ScrollToElementToggle = (this.LastGame != null) ? this.EventList.IndexOf(this.LastGame) : this.EventList.IndexOf(this.NextGame);
            this.Unlock_Refresh();
        }

        #endregion 
    }
}
