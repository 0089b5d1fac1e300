/*
 * Backs the fan radio screen, which combines a banner advert and an event list. The constructor
 * builds both child view models from the injected services, and each child loads its own data.
 * Setting the title and menu type tells the shared navigation which entry is active.
 */
using Cirrious.MvvmCross.ViewModels;
using Cynevio.Services.Network;
using Cynevio.ViewModels.Event;
using Cynevio.Utils;
using Cynevio.ViewModels;
using Cynevio.Domains;

namespace Cynevio.ViewModels.Radio
{
    public class RadioViewModel : BaseViewModel
    {
        private AdvertViewModel m_AdViewModel;
        public AdvertViewModel AdViewModel
        {
            get { return m_AdViewModel; }
            set
            {
                m_AdViewModel = value;
                RaisePropertyChanged(() => AdViewModel);
            }
        }

        private EventViewModel m_EventViewModel;
        public EventViewModel EventViewModel
        {
            get { return m_EventViewModel; }
            set
            {
                m_EventViewModel = value;
                RaisePropertyChanged(() => EventViewModel);
            }
        }

        public RadioViewModel(IAdvertDataService advertService, IEventDataService eventDataService) : base()
        {
            AdViewModel = new AdvertViewModel(advertService);
            EventViewModel = new EventViewModel(eventDataService);
            Title = "FANRADIO";
            NavMenuType = NavMenuViewModel.MenuType.FanRadio;
        }

        public override void RefreshData()
        {
            // Only the events are reloaded here. The advert is fetched once, when AdViewModel is
            // constructed.
            EventViewModel.RefreshCommand.Execute(null);
        }


    }
}
