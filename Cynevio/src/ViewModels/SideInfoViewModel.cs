/*
 * Supplies the side panel with a table view model and an event list, plus commands to open the
 * live ticker, the fan radio and a play report. A single shared instance is built lazily on the
 * first access to Instance, which resolves the table and event services from the Mvx container.
 * The public constructor can still create more instances. RefreshData and ViewHasChanged both act
 * on the two children: the first reloads their data, and the second only repeats their change
 * notifications.
 */
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cynevio.Domains;
using Cynevio.Services.Network;
using Cynevio.Utils;
using Cynevio.ViewModels.Event;
using Cynevio.ViewModels.News;
using Cynevio.ViewModels.Table;
using Cynevio.ViewModels.Ticker;
using Cynevio.ViewModels.Radio;

namespace Cynevio.ViewModels
{
    public partial class SideInfoViewModel : BaseViewModel
    {
        private TableViewModel m_TableViewModel;
        public TableViewModel TableViewModel
        {
            get { return m_TableViewModel; }
            set
            {
                m_TableViewModel = value;
                RaisePropertyChanged(() => TableViewModel);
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



        private static SideInfoViewModel m_Instance;
        public static SideInfoViewModel Instance
        {
            get
            {
                // The first read builds the instance, and later reads return that same object, so
                // every caller shares its children and their data.
                if (m_Instance == null)
                {
                    var tableDatasvc = Mvx.Resolve<ITableDataService>();
                    var eventDatasvc = Mvx.Resolve<IEventDataService>();
                    m_Instance = new SideInfoViewModel(tableDatasvc, eventDatasvc);
                }
                return m_Instance;
            }
        }

        public SideInfoViewModel(ITableDataService tableDataService, IEventDataService eventDataService) : base()
        {
            TableViewModel = new TableViewModel(tableDataService);
            EventViewModel = new EventViewModel(eventDataService);
        }

        private ICommand m_OpenLiveTicker;
        public ICommand OpenLiveTickerCommand
        {
            // Each command is created on first read and cached, so repeated bindings receive the
            // same instance.
            get { return m_OpenLiveTicker = m_OpenLiveTicker ?? new MvxCommand(() => OpenLiveTicker()); }
        }

        private ICommand m_OpenFanRadio;
        public ICommand OpenFanRadioCommand
        {
            get { return m_OpenFanRadio = m_OpenFanRadio ?? new MvxCommand(() => OpenFanRadio()); }
        }

        private ICommand m_OpenPlayReport;
        public ICommand OpenPlayReportCommand
        {
            get { return m_OpenPlayReport = m_OpenPlayReport ?? new MvxCommand(() => OpenPlayReport()); }
        }

        public override void RefreshData()
        {
            // Runs each child's refresh command with a null parameter, so each child reloads
            // through its own command.
            TableViewModel.RefreshCommand.Execute(null);
            EventViewModel.RefreshCommand.Execute(null);
        }

        private void OpenLiveTicker()
        {
            ShowViewModel<TickerViewModel>();
        }

        private void OpenFanRadio()
        {
            ShowViewModel<RadioViewModel>();
        }

        public void ViewHasChanged()
        {
            // Raises change notifications again for the same child objects, so a rebuilt view
            // rebinds to them without replacing them.
            RaisePropertyChanged(() => TableViewModel);
            RaisePropertyChanged(() => EventViewModel);
        }
    }
}
