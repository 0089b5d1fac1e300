/*
 * Managed wrapper over the Java CustomViewBehind view group, the object that IMenuInterface
 * methods receive. Apart from JNI plumbing it has no members of its own, and its constructor wraps
 * an existing Java reference instead of creating one.
 */
using System;

using Android.Runtime;

namespace Com.Pribevo.Slidingmenu.Lib {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CustomViewBehind']"
	[global::Android.Runtime.Register ("com/pribevo/slidingmenu/lib/CustomViewBehind", DoNotGenerateAcw=true)]
	public partial class CustomViewBehind : global::Android.Views.ViewGroup {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pribevo/slidingmenu/lib/CustomViewBehind", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CustomViewBehind); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer decides whether this wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		protected CustomViewBehind (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
