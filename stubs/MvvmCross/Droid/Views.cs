// Stand-in for MvvmCross 3's Android views, presenter, setup and plugins (Cirrious.MvvmCross.Droid,
// Cirrious.CrossCore.Droid), which no registry serves: the presenter turns ShowViewModel for
// XxxViewModel into the start of the activity XxxView with the request in its intent; an
// activity gets its view model from that intent (through the loader); the setup base registers
// the platform's services and runs the core setup; the splash-screen base runs the setup once and
// then lets the app start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Droid.Views;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Platform;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Newtonsoft.Json;

namespace Cirrious.CrossCore.Core
{
	public class MvxValueEventArgs<T> : EventArgs
	{
		public T Value { get; private set; }

		public MvxValueEventArgs(T value)
		{
			Value = value;
		}
	}
}

namespace Cirrious.CrossCore.Droid.Views
{
	/// <summary>An activity that raises an event from each of its lifecycle calls.</summary>
	public interface IMvxEventSourceActivity
	{
		event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;
		event EventHandler<MvxValueEventArgs<Bundle>> CreateCalled;
		event EventHandler StartCalled;
		event EventHandler RestartCalled;
		event EventHandler ResumeCalled;
		event EventHandler PauseCalled;
		event EventHandler StopCalled;
		event EventHandler DestroyCalled;
	}
}

namespace Cirrious.CrossCore.Droid.Platform
{
	public interface IMvxAndroidCurrentTopActivity
	{
		Activity Activity { get; }
	}

	internal class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
	{
		public Activity Activity
		{
			get { return Phone.Top; }
		}
	}
}

namespace Cirrious.MvvmCross.Plugins.WebBrowser.Droid
{
	/// <summary>Hands the address to the phone's browser.</summary>
	public class MvxWebBrowserTask : IMvxWebBrowserTask
	{
		public void ShowWebPage(string url)
		{
			Phone.Record("webpage", url, url);
		}
	}
}

namespace Cirrious.MvvmCross.Droid.Views
{
	public interface IMvxAndroidView : IMvxLayoutInflater, IMvxBindingContextOwner
	{
		object DataContext { get; set; }
		IMvxViewModel ViewModel { get; set; }
		void MvxInternalStartActivityForResult(Intent intent, int requestCode);
	}

	/// <summary>Starts the activity of each view model shown, with the request in its intent.</summary>
	public class MvxAndroidViewPresenter : IMvxViewDispatcher
	{
		public const string ExtraRequest = "MvxLaunchData";

		private class Request
		{
			public string ViewModelType { get; set; }
			public IDictionary<string, string> ParameterValues { get; set; }
		}

		private readonly Assembly m_Views;

		public MvxAndroidViewPresenter(Assembly views)
		{
			m_Views = views;
		}

		public bool ShowViewModel(MvxViewModelRequest request)
		{
			var name = request.ViewModelType.Name.Substring(0, request.ViewModelType.Name.Length - "Model".Length);
			var view = m_Views.GetTypes().Single(t => t.Name == name && typeof(Activity).IsAssignableFrom(t));
			var intent = new Intent(Phone.Application, view).AddFlags(ActivityFlags.NewTask);
			intent.PutExtra(ExtraRequest, JsonConvert.SerializeObject(new Request
			{
				ViewModelType = request.ViewModelType.AssemblyQualifiedName,
				ParameterValues = request.ParameterValues
			}));
			Phone.Application.StartActivity(intent);
			return true;
		}

		/// <summary>The request in the intent, or the plain request for XxxViewModel of the view XxxView.</summary>
		public static MvxViewModelRequest RequestOf(Activity activity)
		{
			var text = activity.Intent == null ? null : activity.Intent.GetStringExtra(ExtraRequest);
			if (text != null)
			{
				var request = JsonConvert.DeserializeObject<Request>(text);
				return new MvxViewModelRequest(Type.GetType(request.ViewModelType), request.ParameterValues, null, MvxRequestedBy.UserAction);
			}
			var app = Mvx.Resolve<IMvxApplication>().GetType().Assembly;
			var viewModel = app.GetTypes().Single(t => t.Name == activity.GetType().Name + "Model");
			return new MvxViewModelRequest(viewModel, null, null, MvxRequestedBy.UserAction);
		}
	}

	public static class MvxActivityViewExtensions
	{
		/// <summary>Before the activity's OnCreate, it gets its view model; at its end, its bindings go.</summary>
		public static void AddEventListeners(this IMvxEventSourceActivity activity)
		{
			var view = (IMvxAndroidView)activity;
			activity.CreateWillBeCalled += (s, e) =>
			{
				if (view.ViewModel == null)
					view.ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(MvxAndroidViewPresenter.RequestOf((Activity)activity));
			};
			activity.DestroyCalled += (s, e) => view.BindingContext.ClearAllBindings();
		}
	}

	/// <summary>Shows its layout, runs the setup once for the application, then lets the app start.</summary>
	public abstract class MvxSplashScreenActivity : Activity
	{
		private static Context m_SetupDoneFor;
		private readonly int m_ResourceId;

		protected MvxSplashScreenActivity(int resourceId)
		{
			m_ResourceId = resourceId;
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(m_ResourceId);
			if (m_SetupDoneFor != ApplicationContext)
			{
				var setup = GetType().Assembly.GetTypes().Single(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
				((MvxSetup)Activator.CreateInstance(setup, ApplicationContext)).Initialize();
				m_SetupDoneFor = ApplicationContext;
			}
			Mvx.Resolve<IMvxAppStart>().Start();
		}
	}
}

namespace Cirrious.MvvmCross.Droid.Platform
{
	/// <summary>
	/// The platform's services: main-thread dispatch on the phone's main loop, the presenter over
	/// the setup's activities, the top activity, the value converters by name.
	/// </summary>
	public abstract class MvxAndroidSetup : MvxSetup
	{
		private class MainThreadDispatcher : IMvxMainThreadDispatcher
		{
			public bool RequestMainThreadAction(Action action)
			{
				if (Phone.IsMainThread)
					action();
				else
					Phone.Post(action);
				return true;
			}
		}

		protected Context ApplicationContext { get; private set; }

		protected MvxAndroidSetup(Context applicationContext)
		{
			ApplicationContext = applicationContext;
		}

		protected override void InitializePlatformServices()
		{
			Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(new MainThreadDispatcher());
			Mvx.RegisterSingleton<IMvxViewDispatcher>(new MvxAndroidViewPresenter(GetType().Assembly));
			Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
			var converters = new MvxValueConverterRegistry();
			converters.Fill(ValueConverterAssemblies.SelectMany(a => a.GetTypes()));
			Mvx.RegisterSingleton(converters);
		}

		/// <summary>The setup's own assembly and the application's.</summary>
		protected virtual IEnumerable<Assembly> ValueConverterAssemblies
		{
			get { return new[] { GetType().Assembly, Mvx.Resolve<IMvxApplication>().GetType().Assembly }; }
		}
	}
}
