using Android.App;
using Cirrious.MvvmCross.Droid.Views;

namespace Cynevio.Android
{
	/// <summary>
	/// The launcher: runs the setup, then the app starts with its first screen.
	/// </summary>
	[Activity(Label = "SOLVIZA", MainLauncher = true, NoHistory = true)]
	public class SplashScreen : MvxSplashScreenActivity
	{
		public SplashScreen() : base(Resource.Layout.SplashScreen)
		{
		}
	}
}
