/*
 * Holds the address and title of a link shown inside the app; Init takes them from the navigation
 * parameters. It also offers a command that opens the same address in the device's web browser
 * through the MvvmCross web browser plugin.
 */
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;

namespace Cynevio.ViewModels.External
{
    /// <summary>
    /// Die Seite eines Links innerhalb der App; auf Wunsch im Browser geöffnet.
    /// </summary>
    public class ExternalViewModel : BaseViewModel
    {
        public class VMParameters : VMParameters_Base
        {
            public string Url { get; set; }
            public string Title { get; set; }
        }

        private string m_Url;
        public string Url
        {
            get { return m_Url; }
            set { m_Url = value; RaisePropertyChanged(() => Url); }
        }

        private ICommand m_OpenInBrowser;
        public ICommand OpenInBrowserCommand
        {
            // The command is built once and reads Url when it runs, so it opens whatever address
            // was set last.
            get { return m_OpenInBrowser ??= new MvxCommand(() => Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(Url)); }
        }

        public ExternalViewModel()
        {
            // Turns the refresh button off for this page.
            RefreshButtonEnable = false;
        }

        /// <summary>
        /// MvvmCross calls Init after construction with the parameters given to ShowViewModel.
        /// NavMenuViewModel fills Url and Title from a link entry.
        /// </summary>
        public void Init(VMParameters parameters)
        {
            base.Init(parameters);
            Url = parameters.Url;
            Title = parameters.Title;
        }
    }
}
