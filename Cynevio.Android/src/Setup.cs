using Android.Content;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.Plugins.WebBrowser.Droid;
using Cirrious.MvvmCross.ViewModels;
using CoreData.Services;
using Cynevio.Android.Services;
using Cynevio.Utils;
using Mindscape.Raygun4Net;

namespace Cynevio.Android
{
	/// <summary>
	/// Joins the app on the phone: the core App, the phone's storage, the plugins the core uses,
	/// the error toasts and the crash reports.
	/// </summary>
	public class Setup : MvxAndroidSetup
	{
		public const string RAYGUN_APIKEY = "YOUR_RAYGUN_API_KEY";

		public Setup(Context applicationContext) : base(applicationContext)
		{
		}

		protected override IMvxApplication CreateApp()
		{
			return new App();
		}

		protected override void InitializePlatformServices()
		{
			base.InitializePlatformServices();
			Mvx.RegisterSingleton<IStorageService>(new StorageService());
			Mvx.RegisterSingleton<IMvxJsonRestClient>(new MvxJsonRestClient());
			Mvx.RegisterSingleton<IMvxWebBrowserTask>(new MvxWebBrowserTask());
		}

		protected override void InitializeLastChance()
		{
			base.InitializeLastChance();
			// Reports go out only while the user allows them in the settings.
			RaygunClient.Attach(RAYGUN_APIKEY);
			RaygunClient.Current.SendingMessage += (sender, args) => args.Cancel = !Settings.SendReportsEnable;
			new ErrorDisplayer(ApplicationContext);
		}
	}
}
