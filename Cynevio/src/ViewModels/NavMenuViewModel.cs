/*
 * Builds the navigation menu that every page shares through Instance. It starts with nine fixed
 * page entries; the club's links from ILinkDataService are appended when they arrive.
 * SelectItemCommand opens a page's view model or, for a link, ExternalViewModel. It then raises
 * CloseNavMenu. UpdateSelectedItem marks the entry of the page being shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cynevio.Services.Network;
using Cynevio.ViewModels.Event;
using Cynevio.ViewModels.External;
using Cynevio.ViewModels.News;
using Cynevio.ViewModels.Radio;
using Cynevio.ViewModels.Table;
using Cynevio.ViewModels.Team;
using Cynevio.ViewModels.Ticker;

namespace Cynevio.ViewModels
{
    /// <summary>
    /// Navigationsmenü: ein Eintrag je Seite, danach die Links des Vereins.
    /// Shared by all pages through Instance.
    /// </summary>
    public class NavMenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Ticker, Radio and Impressum are the icon names of LiveTicker, FanRadio and Imprint.
        /// </summary>
        public enum MenuType
        {
            /// <summary>
            /// None is 0, so it is also what a link gets when its label names no member.
            /// </summary>
            None,
            News,
            LiveTicker,
            GamePlan,
            LeagueTable,
            Team,
            FanRadio,
            Handicap,
            Settings,
            Imprint,
            /// <summary>
            /// An alias shares its target's value, and the next plain member counts on from it.
            /// Imprint is 9, so Impressum is 9 and Cup is 10; a member inserted above Imprint
            /// shifts every value after it. For an aliased value, ToString may give either name.
            /// </summary>
            Ticker = LiveTicker,
            Radio = FanRadio,
            Impressum = Imprint,
            Cup,
            BetTraining,
            FantasyAnswersQuiz,
            FantasyRanking,
            FantasyImageRating,
            FantasyRaetselAbend,
            FantasyWissensCup,
            FantasyVideoPraediktor,
            FantasyLoten,
            Gewinnspiele,
            Jobs,
            Tickets,
            Fanshop
        }

        /// <summary>
        /// One entry of the menu: a page, or a link (Url set) opened inside the app.
        /// </summary>
        public class MenuItem : MvxNotifyPropertyChanged
        {
            public string Title { get; set; }
            public MenuType Type { get; set; }
            public Type ViewModelType { get; set; }
            public string Url { get; set; }

            private bool m_IsSelected;
            public bool IsSelected
            {
                get { return m_IsSelected; }
                set { m_IsSelected = value; RaisePropertyChanged(() => IsSelected); }
            }
        }

        /// <summary>
        /// Created on first access and then shared, so all pages show the same entries and
        /// selection. ILinkDataService must be resolvable through Mvx by then.
        /// </summary>
        private static NavMenuViewModel m_Instance;
        public static NavMenuViewModel Instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new NavMenuViewModel(Mvx.Resolve<ILinkDataService>());
                return m_Instance;
            }
        }

        public ObservableCollection<MenuItem> MenuItems { get; private set; }

        /// <summary>
        /// Turns true after a selection, which closes the open menu.
        /// </summary>
        private bool m_CloseNavMenu;
        /// <summary>
        /// The setter raises PropertyChanged even when the value stays true, so each selection
        /// notifies the bound view again.
        /// </summary>
        public bool CloseNavMenu
        {
            get { return m_CloseNavMenu; }
            set { m_CloseNavMenu = value; RaisePropertyChanged(() => CloseNavMenu); }
        }

        private ICommand m_SelectItem;
        public ICommand SelectItemCommand
        {
            // Created once, on first read.
            get { return m_SelectItem ??= new MvxCommand<MenuItem>(SelectItem); }
        }

        public NavMenuViewModel(ILinkDataService linkDataService)
        {
            // Page entries come first, in this fixed order, and have no Url.
            MenuItems = new ObservableCollection<MenuItem>
            {
                Page<NewsListViewModel>("NEWS", MenuType.News),
                Page<TickerViewModel>("LIVETICKER", MenuType.LiveTicker),
                Page<EventViewModel>("SPIELPLAN", MenuType.GamePlan),
                Page<TableViewModel>("TABELLE", MenuType.LeagueTable),
                Page<TeamViewModel>("TEAM", MenuType.Team),
                Page<RadioViewModel>("FANRADIO", MenuType.FanRadio),
                Page<HandicapViewModel>("FANS MIT HANDICAP", MenuType.Handicap),
                Page<SettingsViewModel>("EINSTELLUNGEN", MenuType.Settings),
                Page<ImprintViewModel>("IMPRESSUM", MenuType.Imprint)
            };
            // The links arrive later through the callback. It is moved to the main thread because
            // the menu list is bound to MenuItems. Until then, or if the service reports an error
            // to OnError, the menu holds only the pages.
            linkDataService.GetCollection(links => InvokeOnMainThread(() =>
            {
                // Links are appended in the order the service returns them. A link's Type comes
                // from comparing its label with every enum name, aliases included, ignoring case:
                // "radio" gives FanRadio, and "Fanshop" gives Fanshop.
                foreach (var link in links)
                    MenuItems.Add(new MenuItem { Title = link.Label, Url = link.Link_Ref, ViewModelType = typeof(ExternalViewModel),
                        // A link whose label names a menu type shows that type's icon.
                        Type = Enum.GetNames<MenuType>().Where(n => n.Equals(link.Label, StringComparison.OrdinalIgnoreCase)).Select(Enum.Parse<MenuType>).FirstOrDefault() });
            }), OnError, false);
        }

        /// <summary>
        /// A null Url is what marks an entry as a page, both here and in SelectItem.
        /// </summary>
        private static MenuItem Page<TViewModel>(string title, MenuType type)
        {
            return new MenuItem { Title = title, Type = type, ViewModelType = typeof(TViewModel) };
        }

        /// <summary>
        /// Marks the entry of the page shown.
        /// </summary>
        public void UpdateSelectedItem(MenuType type)
        {
            // Only page entries can be marked; a link whose label gave it the same Type stays
            // unmarked. With LiveTicker the "LIVETICKER" entry is marked and every other entry is
            // cleared; with None nothing is marked.
            foreach (var item in MenuItems)
                item.IsSelected = item.Url == null && item.Type == type;
        }

        private void SelectItem(MenuItem item)
        {
            // A link opens ExternalViewModel with its own address and title. A page opens its
            // ViewModelType and passes its Type on as Nav_Menu_Type.
            if (item.Url != null)
                ShowViewModel<ExternalViewModel>(new ExternalViewModel.VMParameters { Url = item.Url, Title = item.Title });
            else
                ShowViewModel(item.ViewModelType, new VMParameters_Base { Nav_Menu_Type = item.Type });
            // Set after navigation is requested, for links and pages alike.
            CloseNavMenu = true;
        }
    }
}
