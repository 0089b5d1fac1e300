/*
 * Each lifecycle override raises its event around the AppCompatActivity base call. The create,
 * start, restart and resume events fire after the base has run, while pause, stop and destroy fire
 * before the base tears anything down. The Raise helpers skip the call when nobody has subscribed.
 */
using System;
using Android.OS;
using Android.Support.V7.App;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Views;

namespace Cynevio.Android.Controls
{
	/// <summary>
	/// AppCompat activity that raises MvvmCross's event-source events from each lifecycle call,
	/// so that MvxActionBarActivity can load its view model and release its bindings.
	/// </summary>
	internal abstract class MvxEventSourceActionBarActivity : AppCompatActivity, IMvxEventSourceActivity
	{
		public event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;
		public event EventHandler<MvxValueEventArgs<Bundle>> CreateCalled;
		public event EventHandler StartCalled;
		public event EventHandler RestartCalled;
		public event EventHandler ResumeCalled;
		public event EventHandler PauseCalled;
		public event EventHandler StopCalled;
		public event EventHandler DestroyCalled;

		private void Raise(EventHandler handler)
		{
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private void Raise(EventHandler<MvxValueEventArgs<Bundle>> handler, Bundle bundle)
		{
			if (handler != null)
				handler(this, new MvxValueEventArgs<Bundle>(bundle));
		}

		protected override void OnCreate(Bundle bundle)
		{
			// Raised before base.OnCreate so subscribers can act before AppCompat restores the
			// activity. The same bundle, which is null on a first launch, goes to both create
			// events.
			Raise(CreateWillBeCalled, bundle);
			base.OnCreate(bundle);
			Raise(CreateCalled, bundle);
		}

		protected override void OnStart()
		{
			base.OnStart();
			Raise(StartCalled);
		}

		protected override void OnRestart()
		{
			base.OnRestart();
			Raise(RestartCalled);
		}

		protected override void OnResume()
		{
			base.OnResume();
			Raise(ResumeCalled);
		}

		protected override void OnPause()
		{
			Raise(PauseCalled);
			base.OnPause();
		}

		protected override void OnStop()
		{
			Raise(StopCalled);
			base.OnStop();
		}

		protected override void OnDestroy()
		{
			Raise(DestroyCalled);
			base.OnDestroy();
		}
	}
}
