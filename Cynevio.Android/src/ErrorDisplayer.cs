/*
 * Shows reported error messages to the user as a long, vertically centered toast and forwards
 * reported exceptions to Raygun in the background. The constructor subscribes to both events of
 * the IErrorSource resolved from Mvx, so an instance can only be created after that service is
 * registered. The subscriptions are never removed.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cynevio.Android
{
    public class ErrorDisplayer
    {
        private readonly Context _applicationContext;

        public ErrorDisplayer(Context applicationContext)
        {
            _applicationContext = applicationContext;
            var errorSource = Mvx.Resolve<IErrorSource>();
            errorSource.ErrorReported += (sender, args) => ShowError(args.Message);
            errorSource.ExceptionReported +=
                (sender, args) => Mindscape.Raygun4Net.RaygunClient.Current?.SendInBackground(args.Exception);
        }

        private void ShowError(string message)
        {
            // Inflating through the current top activity rather than the stored application
            // context lets the error layout use MvvmCross binding. The null parent leaves the view
            // unattached so the toast can own it.
            var view = (Mvx.Resolve<Cirrious.CrossCore.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity as
                Cirrious.MvvmCross.Binding.BindingContext.IMvxBindingContextOwner).BindingInflate(Resource.Layout.error_toast,
                    null);
            
            var textView = view.FindViewById<TextView>(Resource.Id.txt_error_text);
            

            textView.Text = message;
            var toast = new Toast(_applicationContext)
            {
                Duration = ToastLength.Long,
                View = view
            };
            toast.SetGravity(GravityFlags.CenterVertical, 0, 0);
            toast.Show();
        }
    }
}
