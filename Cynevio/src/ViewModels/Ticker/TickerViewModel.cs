/*
 * Drives a live ticker screen: it fetches the latest ticker, then its home and guest teams and its
 * feed entries. It keeps the feeds current by asking only for entries newer than the newest one
 * held. FormatFeeds turns feeds into display text, and they are kept newest first in CurrentFeeds,
 * which the view binds to, and in CurrentTicker.Feeds, which supplies the ID for the next request.
 * A full reload and a feed update share the refresh lock, so a feed update started during a reload
 * is skipped. When a new batch contains a goal, the half-time goal counts are refreshed from the
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Cynevio.Domains;
using Cynevio.Services;
using Cynevio.Services.Network;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using System.Collections.ObjectModel;
using static Cynevio.ViewModels.NavMenuViewModel;

namespace Cynevio.ViewModels.Ticker
{
    public partial class TickerViewModel : BaseViewModel
    {
        #region Const 
        public static int m_RefreshInterval = 15000;
        #endregion 
        #region Properties 

        private Domains.Ticker m_CurrentTicker;
        /// <summary>
        /// LoadTeams and LoadMetadata change fields of the held object and raise the change
        /// notification themselves, since this setter only fires when a new object is assigned.
        /// </summary>
        public Domains.Ticker CurrentTicker
        {
            get { return m_CurrentTicker; }
            set { m_CurrentTicker = value; RaisePropertyChanged(() => CurrentTicker); }
        }

        /// <summary>
        /// Null until the first batch arrives after a full reload; AddFeeds creates it then and
        /// afterwards inserts into the same collection, so the view sees item additions rather than
        /// a new collection.
        /// </summary>
        private ObservableCollection<Domains.Feed> m_CurrentFeeds;
        public ObservableCollection<Domains.Feed> CurrentFeeds
        {
            get { return m_CurrentFeeds; }
            set { m_CurrentFeeds = value; RaisePropertyChanged(() => CurrentFeeds); }
        }
        #endregion 

        #region MemberVariables
        protected readonly ITickerDataService m_TickerService;
        protected readonly IFeedDataService m_FeedService;
        public TickerViewModel(ITickerDataService tickerService, IFeedDataService feedService)
        {
            this.m_TickerService = tickerService;
            this.m_FeedService = feedService;
            this.Title = "LIVETICKER";
            this.NavMenuType = NavMenuViewModel.MenuType.LiveTicker;
            // Loading starts as soon as the view model is built; InitialLoadTicker clears the
            // ticker service's cache before fetching, so there is no cache flag here.
            this.InitialLoadTicker();
        }

        #endregion 
        #region Cmd 
        private ICommand m_OpenFanRadio;
        public ICommand OpenFanRadioCommand
        {
            get
            {
                return m_OpenFanRadio ??= new MvxCommand
                    (() => OpenFanRadio());
            }
        }

        private ICommand m_OpenPlayReport;
        public ICommand OpenPlayReportCommand
        {
            get
            {
                return m_OpenPlayReport ??= new MvxCommand
                    (() => OpenPlayReport());
            }
        }

        /// <summary>
        /// A full reload that drops the displayed feeds and fetches the ticker, its teams and all
        /// feeds again.
        /// </summary>
        public override void RefreshData()
        {
            this.InitialLoadTicker();
        }
        /// <summary>
        /// An incremental update that asks only for feeds newer than the newest one held; it falls
        /// back to a full reload when no ticker is loaded yet.
        /// </summary>
        public void RefreshFeeds()
        {
            this.LoadNewFeeds();
        }

        #endregion 

        #region Private Helper 
        /// <summary>
        /// Den zu ladende Datensatz aus Datenbank oder Cache holen 
        /// </summary>
        private void InitialLoadTicker()
        {
            if (Lock_Refresh()) //Abfrage ob Refresh schon im Prozess, wenn ja dann return
                return;

            // Nulling the feeds makes the next AddFeeds start a new collection instead of
            // inserting the new entries above the old ones; CurrentTicker itself stays until the
            // fetch succeeds.
            this.CurrentFeeds = null;
            m_TickerService.ClearCache();
            this.m_TickerService.GetLastTicker(
                (success) =>
                {
                    this.CurrentTicker = success;
                    // Unlocking must come before LoadNewFeeds, which takes the same lock and would
                    // otherwise return at once without loading any feed.
                    Unlock_Refresh();      //Entsperren Refresh
                    if (this.CurrentTicker != null) //Wenn Ticker nicht leer, dann Teams und Feeds nachladen
                    {
                        // LoadTeams takes no lock; its callbacks only fill Home and Guest,
                        // independently of the feed load.
                        LoadTeams();
                        LoadNewFeeds();
                    }
                },
                    OnError);
        }

        private void LoadMetadata()
        {
            // Called from LoadNewFeeds after a batch with a goal; it requests the latest ticker
            // again only to take its goal counts.
            this.m_TickerService.GetLastTicker(
                (success) =>
                {
                    // Skips if the ticker was cleared meanwhile or the service has none; the new
                    // ticker's data is not checked to be the same match.
                    if (this.CurrentTicker == null || success == null)
                        return;

                    // Only the four half-time goal fields are copied into the held object, so
                    // teams and feeds already loaded stay in place; the explicit
                    // RaisePropertyChanged below is needed because no setter runs.
                    this.CurrentTicker.Goals_Guest_FirstHalf = success.Goals_Guest_FirstHalf;
                    this.CurrentTicker.Goals_Guest_SecondHalf = success.Goals_Guest_SecondHalf;
                    this.CurrentTicker.Goals_Home_FirstHalf = success.Goals_Home_FirstHalf;
                    this.CurrentTicker.Goals_Home_SecondHalf = success.Goals_Home_SecondHalf;
                    this.RaisePropertyChanged(() => CurrentTicker);
                },
                    OnError);
        }

        /// <summary>
        /// Home und Gast Team holen
        /// </summary>
        private void LoadTeams()
        {
            if (this.CurrentTicker == null)
                return;
            // Resolved from the MvvmCross container on each call rather than received through the
            // constructor.
            ITeamDataService teamService = Mvx.Resolve<ITeamDataService>();
            // An ID of 0 skips the request for that side; home and guest are fetched by two
            // separate requests, each updating the UI on its own.
            if(CurrentTicker.Home_ID != 0)
            {
                teamService.Get(
                    CurrentTicker.Home_ID,
                    (success) =>
                    {
                        // CurrentTicker is read when the callback runs, so the team is stored on
                        // whichever ticker is held at that moment.
                        this.CurrentTicker.Home = success;
                        this.RaisePropertyChanged(() => CurrentTicker); //Update UI
                    },
                    OnError, false);
            }

            if (CurrentTicker.Guest_ID != 0)
            {
                teamService.Get(
                    CurrentTicker.Guest_ID,
                    (success) =>
                    {
                        this.CurrentTicker.Guest = success;
                        this.RaisePropertyChanged(() => CurrentTicker); //Update UI
                    },
                    OnError, false);
            }
        }

        /// <summary>
        /// Alle Feeds des aktuellen Spiels laden oder up to date halten
        /// </summary>
        private void LoadNewFeeds()
        {
            // With no ticker a full reload runs instead; it loads the feeds once it finds one.
            if (this.CurrentTicker == null)
            {
                // InitialLoadTicker calls back into this method only when it finds a ticker, so
                // the two cannot call each other in a loop.
                InitialLoadTicker();
                return;
            }

            if (Lock_Refresh()) //Abfrage ob Refresh schon im Prozess, wenn ja dann return
                return;
            // Feeds[0] is the newest entry because AddFeeds keeps newest first, and 0 is passed
            // when none are held yet. Example: held IDs 12, 11, 10 give lastFeedID 12.
            var lastFeedID = (this.CurrentTicker.Feeds != null && this.CurrentTicker.Feeds.Count > 0) ? this.CurrentTicker.Feeds[0].ID : 0; //Holen der ersten Feed-ID

            this.m_FeedService.GetSince(CurrentTicker.ID, lastFeedID,
                (success) =>
                {
                    // On the first load lastFeedID is 0, so goals in the initial batch never
                    // trigger a metadata reload.
                    if (lastFeedID > 0 && FeedContainsGoal(success)) //Wenn mindestens ein Feed schon im Ticker ist und ein Tor im Feed vorkommt, dann neuladen der Metadaten
                        LoadMetadata();

                    this.AddFeeds(success);
                    // Index 0 is the top of the newest-first list, where the new batch was
                    // inserted.
                    this.ScrollToElementToggle = 0;
                    // The lock stays held until here, so a second RefreshFeeds during the request
                    // is ignored rather than fetching the same range twice.
                    Unlock_Refresh();
                },
                    OnError);
        }
        /// <summary>
        /// Überprüfen ob ein Tor unter den neuen Feeds ist
        /// </summary>
        /// <param name="Feeds"></param>
        /// <returns></returns>
        private bool FeedContainsGoal(List<Feed> Feeds)
        {
            if (Feeds == null || Feeds.Count == 0)
                return false;

            foreach(var feed in Feeds)
            {
                // Goal_Assist counts alongside the four goal types; the first match ends the scan,
                // and every other type keeps it going.
                switch (feed.Feed_Type)
                {
                    case Feed.FeedType.Goal:
                    case Feed.FeedType.Headed_Goal:
                    case Feed.FeedType.PenaltyKick_Goal:
                    case Feed.FeedType.OwnGoal:
                    case Feed.FeedType.Goal_Assist:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Feeds hinzufügen zu Feed-Liste
        /// </summary>
        /// <param name="feeds"></param>
        private void AddFeeds(List<Feed> feeds)
        {
            // Example: with [5, 4, 3] held and a batch [8, 7, 6], the reversed loop inserts 6, 7
            // and 8 each at 0, giving [8, 7, 6, 5, 4, 3]. InsertRange on CurrentTicker.Feeds
            // yields the same list, and both collections receive the same formatted list.
            var loadedFeeds = FormatFeeds(feeds);
            // The server order (newest first) is kept: later batches are inserted at 0 from their
            // oldest feed on, so the batch's newest ends on top.
            if (this.CurrentFeeds == null)
                this.CurrentFeeds = new ObservableCollection<Domains.Feed>(loadedFeeds); //Wenn Liste leer to create 
            else
                foreach (Domains.Feed feed in Enumerable.Reverse(loadedFeeds))
                    this.CurrentFeeds.Insert(0, feed); //Jeden Feed einfügen an Index 0

            // InsertRange keeps batch order too, so CurrentTicker.Feeds and CurrentFeeds stay in
            // the same order.
            if (this.CurrentTicker.Feeds == null)
                this.CurrentTicker.Feeds = new List<Domains.Feed>(loadedFeeds); //Wenn Liste leer to create
            else
                this.CurrentTicker.Feeds.InsertRange(0, loadedFeeds);//Oder Bereich einfügen
        }

        /// <summary>
        /// Formatierung der Feed-Texte anhand des FeedTypes
        /// </summary>
        /// <param name="Feeds"></param>
        /// <returns></returns>
        private List<Domains.Feed> FormatFeeds(List<Feed> Feeds)
        {
            // The returned list is a new list built from Feeds, in the same order.
            List<Feed> formatedFeeds = Feeds.ToList(); //Kopie der Liste
            for (int i = 0; i < formatedFeeds.Count; i++)
            {
                var feed = formatedFeeds[i];
                // A fresh builder per feed; a type with no case below leaves it empty, so that
                // feed's Feed_Text becomes an empty string.
                StringBuilder sb = new StringBuilder();

                switch (formatedFeeds[i].Feed_Type)
                {
                    // Each case appends a fixed German phrase and adds the player's name when one
                    // is set. Example: a Goal with Player P gives "Tor durch P"; with no player it
                    // gives "Tor!".
                    case Feed.FeedType.Goal:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Tor!");
                        else
                        {
                            sb.Append("Tor durch ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.Headed_Goal:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Kopfballtor!");
                        else
                        {
                            sb.Append("Kopfballtor durch ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.PenaltyKick_Goal:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Elfmetertor!");
                        else
                        {
                            sb.Append("Elfmetertor durch ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.OwnGoal:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Eigentor!");
                        else
                        {
                            sb.Append("Eigentor durch ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.Goal_Assist:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Torvorlage");
                        else
                        {
                            sb.Append("Torvorlage von ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.PenaltyKick_Missed:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Elfmeter verpasst.");
                        else
                        {
                            sb.Append("Elfmeter verpasst von ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.Corner_Kick:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Eckball durchgeführt");
                        else
                        {
                            sb.Append("Eckball durchgeführt von ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.Yellow_Card:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Gelbe Karte");
                        else
                        {
                            sb.Append("Gelbe Karte für ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.Yellow_Red_Card:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Gelb-Rote Karte");
                        else
                        {
                            sb.Append("Gelb-Rote Karte für ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.Red_Card:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Rote Karte");
                        else
                        {
                            sb.Append("Rote Karte für ");
                            sb.Append(feed.Player);
                        }
                        break;
                    case Feed.FeedType.Substitution_Out:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Spieler wird ausgewechselt");
                        else
                        {
                            // Substitutions put the player's name first: Substitution_Out with
                            // Player P gives "P wird ausgewechselt".
                            sb.Append(feed.Player);
                            sb.Append(" wird ausgewechselt");
                        }
                        break;
                    case Feed.FeedType.Substitution_In:
                        if (String.IsNullOrEmpty(feed.Player))
                            sb.Append("Spieler wird eingewechselt");
                        else
                        {
                            sb.Append(feed.Player);
                            sb.Append(" wird eingewechselt");
                        }
                        break;
                    case Feed.FeedType.Team_Captain:
                        // Team_Captain has no fixed phrase: the text is the player's name alone,
                        // or empty when none is set.
                        if (!String.IsNullOrEmpty(feed.Player))
                            sb.Append(feed.Player);
                        break;
                }

                // Feed_Text is overwritten on every feed in the batch, including types with no
                // case.
                feed.Feed_Text = sb.ToString(); //Konvertiere StringBuilder zu String und an Feed übergeben
            }

            return formatedFeeds;
        }

        private void OpenFanRadio()
        {
            // Opens the radio screen as a new navigation, passing no parameters.
            ShowViewModel<Cynevio.ViewModels.Radio.RadioViewModel>(); //Fanradio öffnen
        }
        #endregion 
    }
}
