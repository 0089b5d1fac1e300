/*
 * Makes an action-bar activity work as an MvvmCross Android view without inheriting from
 * MvxEventSourceActivity. The constructor creates a binding context for this activity and hooks
 * its lifecycle event listeners. DataContext and ViewModel both read and write that one context,
 * and SetContentView inflates layouts through it.
 */
using Android.Content;
using Android.Runtime;

using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Views;
using Cirrious.CrossCore.Exceptions;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cynevio.Android.Controls
{
	// implements all the items (boilerplate) needed for IMvxAndroidView
	// without inheriting from MvxEventSourceActivity
	internal class MvxActionBarActivity : MvxEventSourceActionBarActivity, IMvxAndroidView
	{
		protected MvxActionBarActivity()
		{
			BindingContext = new MvxAndroidBindingContext(this, this);
			this.AddEventListeners();
		}

		public object DataContext
		{
			get { return BindingContext.DataContext; }
			set { BindingContext.DataContext = value; }
		}

		public IMvxViewModel ViewModel
		{
			// The view model is read back with "as", so a data context that is not an
			// IMvxViewModel gives null here.
			get { return DataContext as IMvxViewModel; }
			set
			{
				DataContext = value;
				// Runs after the data context is replaced, so an override already sees the new
				// view model bound.
				OnViewModelSet();
			}
		}

		public void MvxInternalStartActivityForResult(Intent intent, int requestCode)
		{
			this.StartActivityForResult(intent, requestCode);
		}

		protected virtual void OnViewModelSet()
		{
		}

		public IMvxBindingContext BindingContext { get; set; }

		public override void SetContentView(int layoutResId)
		{
			// Inflating through the binding context applies the layout's binding attributes
			// against the current data context.
			var view = this.BindingInflate(layoutResId, null);
			SetContentView(view);
		}
	}
}
