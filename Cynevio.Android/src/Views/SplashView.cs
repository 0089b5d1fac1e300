/*
 * Plays the app's bundled splash video and, when it ends, runs SplashViewModel's
 * DisplayStartCommand. It has no navigation, unlike the BaseView pages.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Cynevio.Android.Controls;
using Cynevio.ViewModels;

namespace Cynevio.Android.Views
{
    /// <summary>
    /// Plays the splash video, then shows the start page.
    /// </summary>
    [Activity(NoHistory = true)]
    internal class SplashView : MvxActionBarActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.view_splash);
            var video = FindViewById<VideoView>(Resource.Id.splash_video);
            // An android.resource address of the form package/id, pointing to Resource.Raw.splash.
            video.SetVideoURI(global::Android.Net.Uri.Parse(string.Format("android.resource://{0}/{1}", PackageName, Resource.Raw.splash)));
            // ViewModel must be a SplashViewModel, or this cast throws when the video ends.
            // NoHistory keeps the page out of the back stack.
            video.Completion += (sender, args) => ((SplashViewModel)ViewModel).DisplayStartCommand.Execute(null);
            video.Start();
        }
    }
}
