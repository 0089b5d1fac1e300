// Stand-in for the Android platform: the Java bridge of Mono.Android (Java.Lang.Object, JNIEnv,
// JValue, Register). JNIEnv keeps Java objects in a handle table and routes each method call to
// the Java class's stand-in (JavaSide.cs); a call with no stand-in returns the plain default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class RegisterAttribute : Attribute
	{
		public string Name { get; private set; }
		public string Signature { get; private set; }
		public string Connector { get; private set; }
		public bool DoNotGenerateAcw { get; set; }

		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector) : this(name)
		{
			Signature = signature;
			Connector = connector;
		}
	}

	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public string FullName { get; private set; }
		public bool IsApplication { get; set; }

		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>An argument of a Java call; here it holds the value itself.</summary>
	public struct JValue
	{
		public readonly object Value;

		public JValue(IJavaObject value) { Value = value; }
		public JValue(int value) { Value = value; }
		public JValue(bool value) { Value = value; }
		public JValue(float value) { Value = value; }
		public JValue(long value) { Value = value; }
		public JValue(IntPtr value) { Value = JNIEnv.Lookup(value); }
	}

	/// <summary>A Java object with no managed peer: its class's stand-in answers its calls.</summary>
	public interface IJavaInstance
	{
		object Call(string name, string signature, object[] args);
	}

	public static class JNIEnv
	{
		private sealed class JavaClass
		{
			public string Name;
		}

		private sealed class JavaMethod
		{
			public string Name;
			public string Signature;
		}

		private static readonly Dictionary<IntPtr, object> m_Objects = new Dictionary<IntPtr, object>();
		private static long m_Next = 1;

		internal static IntPtr NewHandle(object value)
		{
			lock (m_Objects)
			{
				var handle = new IntPtr(m_Next++);
				m_Objects[handle] = value;
				return handle;
			}
		}

		internal static void Bind(IntPtr handle, object value)
		{
			lock (m_Objects)
				m_Objects[handle] = value;
		}

		internal static object Lookup(IntPtr handle)
		{
			lock (m_Objects)
			{
				object value;
				return handle != IntPtr.Zero && m_Objects.TryGetValue(handle, out value) ? value : null;
			}
		}

		/// <summary>The Java instance behind a handle, whose class stand-in answers the calls.</summary>
		public static IJavaInstance JavaInstance(IntPtr handle)
		{
			var value = Lookup(handle);
			var peer = value as Java.Lang.Object;
			return peer != null ? peer.JavaInstance : value as IJavaInstance;
		}

		public static IntPtr FindClass(string name)
		{
			return NewHandle(new JavaClass { Name = name });
		}

		public static IntPtr FindClass(string name, ref IntPtr cache)
		{
			if (cache == IntPtr.Zero)
				cache = FindClass(name);
			return cache;
		}

		/// <summary>
		/// Ignores klass and never fails in this stub; Mono.Android throws when the class has no
		/// such method.
		/// </summary>
		public static IntPtr GetMethodID(IntPtr klass, string name, string signature)
		{
			return NewHandle(new JavaMethod { Name = name, Signature = signature });
		}

		public static IntPtr GetObjectClass(IntPtr handle)
		{
			return FindClass(GetClassNameFromInstance(handle));
		}

		public static string GetClassNameFromInstance(IntPtr handle)
		{
			var value = Lookup(handle);
			return value == null ? null : value.GetType().FullName;
		}

		/// <summary>
		/// Ignores klass, so any known object counts as an instance of every class; JNI checks the
		/// object's class.
		/// </summary>
		public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
		{
			return Lookup(handle) != null;
		}

		/// <summary>
		/// Returns the same handle, and the deletes do nothing; in JNI a global reference is a new
		/// reference that must be freed.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr handle) { return handle; }
		public static void DeleteGlobalRef(IntPtr handle) { }
		public static void DeleteLocalRef(IntPtr handle) { }

		/// <summary>A new Java object of the class, made by its stand-in.</summary>
		public static IntPtr StartCreateInstance(IntPtr klass, IntPtr constructor, params JValue[] args)
		{
			return NewHandle(JavaSide.Create(((JavaClass)Lookup(klass)).Name, Values(args)));
		}

		/// <summary>A new Java object for a managed subclass: of the nearest registered Java class.</summary>
		public static IntPtr StartCreateInstance(Type type, string signature, params JValue[] args)
		{
			for (; type != null; type = type.BaseType)
			{
				var register = type.GetCustomAttribute<RegisterAttribute>(false);
				if (register != null)
					return NewHandle(JavaSide.Create(register.Name, Values(args)));
			}
			return NewHandle(null);
		}

		public static IntPtr StartCreateInstance(string javaClass, string signature, params JValue[] args)
		{
			return NewHandle(JavaSide.Create(javaClass, Values(args)));
		}

		/// <summary>
		/// Does nothing in this stub, because the object is already complete after
		/// StartCreateInstance; Mono.Android runs the Java constructor at this step.
		/// </summary>
		public static void FinishCreateInstance(IntPtr handle, IntPtr klass, IntPtr constructor, params JValue[] args) { }
		public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] args) { }

		private static object[] Values(JValue[] args)
		{
			return args.Select(a => a.Value).ToArray();
		}

		private static object Call(IntPtr handle, IntPtr method, JValue[] args)
		{
			var instance = JavaInstance(handle);
			var m = (JavaMethod)Lookup(method);
			return instance == null ? null : instance.Call(m.Name, m.Signature, Values(args));
		}

		public static void CallVoidMethod(IntPtr handle, IntPtr method, params JValue[] args)
		{
			Call(handle, method, args);
		}

		public static void CallNonvirtualVoidMethod(IntPtr handle, IntPtr klass, IntPtr method, params JValue[] args)
		{
			Call(handle, method, args);
		}

		public static bool CallBooleanMethod(IntPtr handle, IntPtr method, params JValue[] args)
		{
			return Call(handle, method, args) as bool? ?? false;
		}

		public static int CallIntMethod(IntPtr handle, IntPtr method, params JValue[] args)
		{
			return Call(handle, method, args) as int? ?? 0;
		}

		public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method, params JValue[] args)
		{
			return ToLocalJniHandle(Call(handle, method, args));
		}

		public static IntPtr CallNonvirtualObjectMethod(IntPtr handle, IntPtr klass, IntPtr method, params JValue[] args)
		{
			return CallObjectMethod(handle, method, args);
		}

		/// <summary>The handle of an object, given one on first use.</summary>
		public static IntPtr ToLocalJniHandle(object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var peer = value as Java.Lang.Object;
			if (peer == null)
				return NewHandle(value);
			if (peer.Handle == IntPtr.Zero)
				peer.SetHandle(NewHandle(peer), JniHandleOwnership.DoNotTransfer);
			return peer.Handle;
		}
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate(Delegate dlg)
		{
			// Returns the delegate unwrapped; Mono.Android wraps it so that managed exceptions are
			// passed on to Java.
			return dlg;
		}
	}

	public static class TypeManager
	{
		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
		}

		/// <summary>
		/// Always null in this stub, since no mappings are kept.
		/// </summary>
		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			return null;
		}
	}
}

namespace Java.Lang
{
	public class Object : IJavaObject
	{
		public IntPtr Handle { get; private set; }

		/// <summary>The Java object behind a managed peer made through JNI.</summary>
		internal IJavaInstance JavaInstance { get; private set; }

		public Object()
		{
		}

		protected Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		protected virtual IntPtr ThresholdClass
		{
			get { return IntPtr.Zero; }
		}

		protected virtual Type ThresholdType
		{
			get { return GetType(); }
		}

		protected internal void SetHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			var existing = JNIEnv.Lookup(handle);
			JavaInstance = existing as IJavaInstance;
			if (JavaInstance is IManagedPeer)
				((IManagedPeer)JavaInstance).Peer = this;
			Handle = handle;
			JNIEnv.Bind(handle, this);
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			var value = JNIEnv.Lookup(handle);
			if (value == null || value is T)
				return value as T;
			var type = typeof(T).IsInterface
				? typeof(T).Assembly.GetType(typeof(T).FullName + "Invoker")
				: typeof(T);
			return (T)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
				null, new object[] { handle, transfer }, null);
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T>(handle, transfer);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Empty in this stub, so disposing neither releases the handle nor unbinds it from JNIEnv;
		/// Mono.Android releases the Java reference.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}

	/// <summary>A Java object that knows the managed object wrapping it.</summary>
	public interface IManagedPeer
	{
		Object Peer { get; set; }
	}

	public interface ICharSequence
	{
	}

	public sealed class String : Object, ICharSequence
	{
		private readonly string m_Value;

		public String(string value)
		{
			m_Value = value;
		}

		public override string ToString()
		{
			return m_Value;
		}
	}

	public static class JavaSystem
	{
		public static long CurrentTimeMillis()
		{
			return DateTimeOffset.Now.ToUnixTimeMilliseconds();
		}
	}

	public static class Math
	{
		public static double Ceil(double value)
		{
			return System.Math.Ceiling(value);
		}
	}

	public class OutOfMemoryError : Exception
	{
	}
}
