// Stand-in for MvvmCross 3's view models, navigation requests, application and setup base
// (Cirrious.MvvmCross.ViewModels, .Views and .Platform), which no registry serves. Written from
// the app's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Views
{
	public interface IMvxViewDispatcher
	{
		bool ShowViewModel(MvxViewModelRequest request);
	}
}

namespace Cirrious.MvvmCross.ViewModels
{
	public interface IMvxViewModel : INotifyPropertyChanged
	{
	}

	/// <summary>Raises each property change on the main thread.</summary>
	public abstract class MvxNotifyPropertyChanged : MvxMainThreadDispatchingObject, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
		{
			RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			InvokeOnMainThread(() =>
			{
				var handler = PropertyChanged;
				if (handler != null)
					handler(this, new PropertyChangedEventArgs(propertyName));
			});
		}
	}

	/// <summary>Shows view models through the view dispatcher.</summary>
	public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
	{
		protected bool ShowViewModel<TViewModel>(object parameterValues = null) where TViewModel : IMvxViewModel
		{
			return ShowViewModel(typeof(TViewModel), parameterValues);
		}

		/// <summary>The request carries the public property values of parameterValues.</summary>
		protected bool ShowViewModel(Type viewModelType, object parameterValues = null)
		{
			var values = new Dictionary<string, string>();
			if (parameterValues != null)
			{
				foreach (var property in parameterValues.GetType().GetProperties())
				{
					var value = property.GetValue(parameterValues);
					if (value != null)
						values[property.Name] = Convert.ToString(value, CultureInfo.InvariantCulture);
				}
			}
			return Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(
				new MvxViewModelRequest(viewModelType, values, null, MvxRequestedBy.UserAction));
		}
	}

	public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
	{
	}

	public class MvxRequestedBy
	{
		public static readonly MvxRequestedBy Bootstrap = new MvxRequestedBy();
		public static readonly MvxRequestedBy UserAction = new MvxRequestedBy();
	}

	public class MvxViewModelRequest
	{
		public Type ViewModelType { get; set; }
		public IDictionary<string, string> ParameterValues { get; set; }
		public MvxRequestedBy RequestedBy { get; set; }

		public MvxViewModelRequest(Type viewModelType, IDictionary<string, string> parameterValues,
			IDictionary<string, string> presentationValues, MvxRequestedBy requestedBy)
		{
			ViewModelType = viewModelType;
			// The presentationValues argument is dropped, while MvvmCross keeps it in the
			// request's PresentationValues.
			ParameterValues = parameterValues ?? new Dictionary<string, string>();
			RequestedBy = requestedBy;
		}
	}

	public class MvxViewModelRequest<TViewModel> : MvxViewModelRequest where TViewModel : IMvxViewModel
	{
		public MvxViewModelRequest(IDictionary<string, string> parameterValues,
			IDictionary<string, string> presentationValues, MvxRequestedBy requestedBy)
			: base(typeof(TViewModel), parameterValues, presentationValues, requestedBy) { }
	}

	public interface IMvxViewModelLoader
	{
		IMvxViewModel LoadViewModel(MvxViewModelRequest request);
	}

	/// <summary>
	/// Creates the view model through the IoC, then calls each public Init, base classes first,
	/// with its parameters built from the request's values.
	/// </summary>
	public class MvxViewModelLoader : IMvxViewModelLoader
	{
		public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
		{
			// Only the Init methods run, while MvvmCross's view model lifecycle also reloads saved
			// state and then calls Start.
			var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
			var inits = request.ViewModelType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.Name == "Init")
				.OrderBy(m => Depth(m.DeclaringType));
			foreach (var init in inits)
			{
				var arguments = init.GetParameters()
					.Select(p => IsSimple(p.ParameterType)
						? Read(request.ParameterValues, p.Name, p.ParameterType)
						: Build(p.ParameterType, request.ParameterValues));
				init.Invoke(viewModel, arguments.ToArray());
			}
			return viewModel;
		}

		private static int Depth(Type type)
		{
			var depth = 0;
			for (; type != null; type = type.BaseType)
				depth++;
			return depth;
		}

		private static bool IsSimple(Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string);
		}

		private static object Build(Type type, IDictionary<string, string> values)
		{
			var parameters = Activator.CreateInstance(type);
			foreach (var property in type.GetProperties().Where(p => p.CanWrite && IsSimple(p.PropertyType)))
			{
				if (values.ContainsKey(property.Name))
					property.SetValue(parameters, Read(values, property.Name, property.PropertyType));
			}
			return parameters;
		}

		private static object Read(IDictionary<string, string> values, string name, Type type)
		{
			string text;
			if (!values.TryGetValue(name, out text))
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsEnum)
				return Enum.Parse(type, text);
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}
	}

	public class MvxCommand : ICommand
	{
		private readonly Action m_Execute;

		public MvxCommand(Action execute)
		{
			m_Execute = execute;
		}

		/// <summary>
		/// No canExecute can be given and this event is never raised, while MvvmCross's MvxCommand
		/// takes an optional canExecute function and offers RaiseCanExecuteChanged.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			m_Execute();
		}
	}

	public class MvxCommand<T> : ICommand
	{
		private readonly Action<T> m_Execute;

		public MvxCommand(Action<T> execute)
		{
			m_Execute = execute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			m_Execute((T)parameter);
		}
	}

	public interface IMvxAppStart
	{
		void Start(object hint = null);
	}

	public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
	{
		public void Start(object hint = null)
		{
			Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(
				new MvxViewModelRequest<TViewModel>(null, null, MvxRequestedBy.Bootstrap));
		}
	}

	public interface IMvxApplication
	{
		void Initialize();
	}

	public abstract class MvxApplication : IMvxApplication
	{
		public virtual void Initialize()
		{
		}

		/// <summary>The creatable classes of the application's own assembly.</summary>
		protected IEnumerable<Type> CreatableTypes()
		{
			return GetType().Assembly.CreatableTypes();
		}

		protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
		{
			Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
		}
	}
}

namespace Cirrious.MvvmCross.Platform
{
	/// <summary>
	/// Builds a new IoC and the application, registers the platform's services, runs the
	/// bootstrap actions of the setup's and the application's assemblies, initializes the
	/// application and then the platform's last steps.
	/// </summary>
	public abstract class MvxSetup
	{
		protected abstract IMvxApplication CreateApp();

		protected virtual void InitializePlatformServices()
		{
		}

		protected virtual void InitializeLastChance()
		{
		}

		public virtual void Initialize()
		{
			MvxSimpleIoCContainer.Initialize();
			Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
			var app = CreateApp();
			Mvx.RegisterSingleton<IMvxApplication>(app);
			InitializePlatformServices();
			var appAssembly = app.GetType().Assembly;
			// Bootstrap actions are also sought in every assembly the application references,
			// while MvvmCross's setup by default looks only in the setup's own assembly.
			var assemblies = appAssembly.GetReferencedAssemblies().Select(Assembly.Load)
				.Concat(new[] { GetType().Assembly, appAssembly }).Distinct();
			var bootstraps = assemblies.SelectMany(a => a.CreatableTypes())
				.Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t));
			foreach (var bootstrap in bootstraps)
				((IMvxBootstrapAction)Activator.CreateInstance(bootstrap)).Run();
			app.Initialize();
			InitializeLastChance();
		}
	}
}
