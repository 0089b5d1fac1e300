/*
 * Shows one banner advert and opens its link in a web browser when tapped. The constructor stores
 * the advert service and then calls RefreshData right away. RefreshData asks the service for the
 * advert collection and keeps only its first entry as HomeBanner. Failures go to the inherited
 * OnError handler.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cynevio.Domains;
using Cynevio.Services.Network;
using Cynevio.Utils;

namespace Cynevio.ViewModels
{
    public class AdvertViewModel : BaseViewModel
	{
		private BannerAdvert m_HomeBanner;
		public BannerAdvert HomeBanner
		{
			get { return m_HomeBanner; }
			set
			{
				m_HomeBanner = value;
				RaisePropertyChanged(() => HomeBanner);
			}
		}

		private ICommand m_HomeBannerClicked;
		public ICommand HomeBannerClickedCommand
		{
			// The command is created on first read and cached, so every binding gets the same
			// instance.
			get { return m_HomeBannerClicked = m_HomeBannerClicked ?? new MvxCommand(() => OnHomeBannerClicked()); }
		}

		private ICommand m_NothingClicked;
		public ICommand NothingClickedCommand
		{
			get { return m_NothingClicked = m_NothingClicked ?? new MvxCommand(() => { }); }
		}

		protected readonly IAdvertDataService m_AdvertService;

		private void OnHomeBannerClicked()
		{
			// An empty advert list leaves HomeBanner null, so a tap then does nothing.
			if (HomeBanner != null && !String.IsNullOrEmpty(HomeBanner.Link))
			{
				Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(HomeBanner.Link);
			}
		}

		public AdvertViewModel(IAdvertDataService advertService)
		{
			m_AdvertService = advertService;
			RefreshData();
		}

		public override void RefreshData()
		{
			m_AdvertService.GetCollection(success =>
			{
				HomeBanner = success.FirstOrDefault();
			},
			OnError);
		}
	}
}
