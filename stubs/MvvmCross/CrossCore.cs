// Stand-in for MvvmCross 3's Cirrious.CrossCore (IoC, tracing, main-thread dispatch, value
// converters, colours, plugin bootstrap), which no registry serves. Written from the app's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore.Platform
{
	public enum MvxTraceLevel
	{
		Diagnostic,
		Warning,
		Error
	}
}

namespace Cirrious.CrossCore
{
	public static class Mvx
	{
		public static T Resolve<T>() where T : class
		{
			return (T)Resolve(typeof(T));
		}

		public static object Resolve(Type type)
		{
			return MvxSimpleIoCContainer.Instance.Resolve(type);
		}

		public static bool TryResolve<T>(out T resolved) where T : class
		{
			object found;
			var ok = TryResolve(typeof(T), out found);
			resolved = (T)found;
			return ok;
		}

		public static bool TryResolve(Type type, out object resolved)
		{
			resolved = null;
			var container = MvxSimpleIoCContainer.Instance;
			return container != null && container.TryResolve(type, out resolved);
		}

		public static void RegisterSingleton<T>(T instance) where T : class
		{
			MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(T), instance);
		}

		public static void RegisterSingleton<T>(Func<T> creator) where T : class
		{
			MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(T), () => creator());
		}

		public static object IocConstruct(Type type)
		{
			return MvxSimpleIoCContainer.Instance.IoCConstruct(type);
		}

		public static void Trace(string message, params object[] args)
		{
			Trace(MvxTraceLevel.Diagnostic, message, args);
		}

		public static void Error(string message, params object[] args)
		{
			Trace(MvxTraceLevel.Error, message, args);
		}

		public static void Trace(MvxTraceLevel level, string message, params object[] args)
		{
			var text = args != null && args.Length > 0 ? string.Format(message, args) : message;
			// Every level goes straight to the standard error stream here, while MvvmCross sends
			// traces to the registered IMvxTrace.
			Console.Error.WriteLine("mvx:{0}: {1}", level, text);
		}
	}
}

namespace Cirrious.CrossCore.Exceptions
{
	public class MvxException : Exception
	{
		public MvxException(string message, params object[] args)
			: base(args.Length > 0 ? string.Format(message, args) : message) { }
	}

	public class MvxIoCResolveException : MvxException
	{
		public MvxIoCResolveException(string message, params object[] args) : base(message, args) { }
	}

	public static class MvxExceptionExtensions
	{
		/// <summary>The type, message and stack of the exception and of each inner one.</summary>
		public static string ToLongString(this Exception exception)
		{
			var text = string.Empty;
			for (var ex = exception; ex != null; ex = ex.InnerException)
			{
				text += string.Format("{0}: {1}\n{2}\n", ex.GetType().Name, ex.Message, ex.StackTrace);
			}
			return text;
		}
	}
}

namespace Cirrious.CrossCore.IoC
{
	/// <summary>
	/// Singletons, eager or lazy; constructors get their parameters from the container.
	/// </summary>
	public class MvxSimpleIoCContainer
	{
		public static MvxSimpleIoCContainer Instance { get; private set; }

		private readonly Dictionary<Type, Func<object>> m_Resolvers = new Dictionary<Type, Func<object>>();

		public static MvxSimpleIoCContainer Initialize()
		{
			Instance = new MvxSimpleIoCContainer();
			return Instance;
		}

		public void RegisterSingleton(Type type, object instance)
		{
			Register(type, () => instance);
		}

		public void RegisterSingleton(Type type, Func<object> creator)
		{
			var lazy = new Lazy<object>(creator, LazyThreadSafetyMode.ExecutionAndPublication);
			Register(type, () => lazy.Value);
		}

		private void Register(Type type, Func<object> resolver)
		{
			lock (m_Resolvers)
				m_Resolvers[type] = resolver;
		}

		public bool TryResolve(Type type, out object resolved)
		{
			Func<object> resolver;
			lock (m_Resolvers)
				m_Resolvers.TryGetValue(type, out resolver);
			resolved = resolver == null ? null : resolver();
			return resolver != null;
		}

		public object Resolve(Type type)
		{
			object resolved;
			if (!TryResolve(type, out resolved))
				throw new MvxIoCResolveException("Failed to resolve type {0}", type.FullName);
			return resolved;
		}

		/// <summary>Uses the public constructor with the most parameters.</summary>
		public object IoCConstruct(Type type)
		{
			var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
			if (constructor == null)
				throw new MvxIoCResolveException("No public constructor on {0}", type.FullName);
			var arguments = new List<object>();
			foreach (var parameter in constructor.GetParameters())
			{
				object argument;
				if (!TryResolve(parameter.ParameterType, out argument))
					throw new MvxIoCResolveException("Failed to resolve parameter {0} of type {1} when creating {2}",
						parameter.Name, parameter.ParameterType.Name, type.FullName);
				arguments.Add(argument);
			}
			return constructor.Invoke(arguments.ToArray());
		}
	}

	public class ServiceTypeAndImplementationTypePair
	{
		public List<Type> ServiceTypes { get; set; }
		public Type ImplementationType { get; set; }
	}

	public static class MvxTypeExtensions
	{
		/// <summary>Non-abstract classes of the assembly with a public constructor.</summary>
		public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
		{
			return assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters
				&& t.GetConstructors().Any());
		}

		public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
		{
			return types.Where(t => t.Name.EndsWith(endingWith, StringComparison.Ordinal));
		}

		public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
		{
			return types.Select(t => new ServiceTypeAndImplementationTypePair
			{
				ServiceTypes = t.GetInterfaces().ToList(),
				ImplementationType = t
			});
		}

		/// <summary>One instance per class, made on first resolve and shared by all its interfaces.</summary>
		public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
		{
			var container = MvxSimpleIoCContainer.Instance;
			foreach (var pair in pairs)
			{
				var type = pair.ImplementationType;
				var lazy = new Lazy<object>(() => container.IoCConstruct(type), LazyThreadSafetyMode.ExecutionAndPublication);
				foreach (var service in pair.ServiceTypes)
					container.RegisterSingleton(service, () => lazy.Value);
			}
		}
	}
}

namespace Cirrious.CrossCore.Core
{
	public interface IMvxMainThreadDispatcher
	{
		bool RequestMainThreadAction(Action action);
	}

	/// <summary>Runs actions through the registered main-thread dispatcher, or at once without one.</summary>
	public abstract class MvxMainThreadDispatchingObject
	{
		protected void InvokeOnMainThread(Action action)
		{
			IMvxMainThreadDispatcher dispatcher;
			if (Mvx.TryResolve(out dispatcher))
				dispatcher.RequestMainThreadAction(action);
			else
				action();
		}
	}
}

namespace Cirrious.CrossCore.Converters
{
	public interface IMvxValueConverter
	{
		/// <summary>
		/// The interface has only Convert, while MvvmCross's IMvxValueConverter also declares
		/// ConvertBack.
		/// </summary>
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
	}

	public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
	{
		protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Convert((TFrom)value, targetType, parameter, culture);
		}
	}
}

namespace Cirrious.CrossCore.UI
{
	public class MvxColor
	{
		public int R { get; private set; }
		public int G { get; private set; }
		public int B { get; private set; }

		/// <summary>
		/// This stub has no alpha channel, while MvvmCross's MvxColor also carries A, which
		/// defaults to fully opaque.
		/// </summary>
		public MvxColor(int red, int green, int blue)
		{
			R = red;
			G = green;
			B = blue;
		}
	}
}

namespace Cirrious.CrossCore.Plugins
{
	public interface IMvxPluginLoader
	{
		void EnsureLoaded();
	}

	public interface IMvxBootstrapAction
	{
		void Run();
	}

	/// <summary>Loads the plugin of TLoader when the setup runs the bootstrap actions.</summary>
	public class MvxPluginBootstrapAction<TLoader> : IMvxBootstrapAction
		where TLoader : IMvxPluginLoader, new()
	{
		public virtual void Run()
		{
			new TLoader().EnsureLoaded();
		}
	}
}
