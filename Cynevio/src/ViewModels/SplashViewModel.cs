/*
 * Drives the splash screen. Its start command clears the recorded video failure flag and then
 * navigates to the news list.
 */
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using Cynevio.ViewModels.News;
using Cynevio.Utils;
using Cynevio.Domains;
using Cirrious.CrossCore;
using Cynevio.Services.Network;
using Json = Newtonsoft.Json.JsonConvert;

namespace Cynevio.ViewModels
{
    public class SplashViewModel : BaseViewModel
    {
        private ICommand m_DisplayStartCommand;
        public ICommand DisplayStartCommand
        {
            get
            {
                return m_DisplayStartCommand = m_DisplayStartCommand ?? new MvxCommand(DisplayStartView);
            }
        }

        public SplashViewModel() : base()
        {
            // The splash screen has no data to reload, so refresh is switched off.
            RefreshButtonEnable = false;
        }

        private void DisplayStartView()
        {
            Settings.ShowVideoFailed = false;
            ShowViewModel<NewsListViewModel>();
        }


    }
}
