/*
 * Settings page whose two push switches act through write-only binding targets. Each value bound
 * from the view model subscribes or unsubscribes a push channel through IPushService: PushNews
 * drives the news channel and PushGoal the ticker channel.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Views;

using Cynevio.Services;
using Cynevio.Utils;
using Cynevio.ViewModels;

namespace Cynevio.Android.Views
{
    [Activity]
    internal class SettingsView : BaseView
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.view_settings);  // this view was created

            // only want to bind, the setter for initialisation
            this.CreateBinding().For("Execute_Setting_PushNews")      .To<SettingsViewModel>(vm => vm.PushNews)     .Apply();
            // Applying each binding calls its setter with the current view model value, so every
            // opening of the page re-sends the subscription state of both channels.
            this.CreateBinding().For("Execute_Setting_PushGoal")      .To<SettingsViewModel>(vm => vm.PushGoal)     .Apply();     

            AddNavigation();
            AddSideInfo();
        }

        /// <summary>
        /// True subscribes to Push.Channel_News and false unsubscribes; every set makes the call,
        /// even when the value has not changed.
        /// </summary>
        public bool Execute_Setting_PushNews 
        { 
            get { return true; } //overwrite true for first initialisation CheckBox!
            set 
            {
                if (value)
                    Register_PushNews();
                else
                    Unregister_PushNews();
            }
        }

        /// <summary>
        /// Same as Execute_Setting_PushNews, but for Push.Channel_Ticker.
        /// </summary>
        public bool Execute_Setting_PushGoal 
        { 
            get { return true; } //overwrite true for first initialisation CheckBox!
            set 
            {
                if (value)
                    Register_PushGoal();
                else
                    Unregister_PushGoal();
            }
        }

        /// <summary>
        /// The push service is resolved from the Mvx container on each call.
        /// </summary>
        private void Register_PushNews()
        {
            Mvx.Resolve<IPushService>().SubscribeChannel(Push.Channel_News);
        }

        private void Unregister_PushNews()
        {
            Mvx.Resolve<IPushService>().UnsubscribeChannel(Push.Channel_News);
        }

        private void Register_PushGoal()
        {
            Mvx.Resolve<IPushService>().SubscribeChannel(Push.Channel_Ticker);
        }

        private void Unregister_PushGoal()
        {
            Mvx.Resolve<IPushService>().UnsubscribeChannel(Push.Channel_Ticker);
        }
    }
}
