/*
 * Wraps a Java class through JNI so that managed code can build Java objects of the type returned
 * as SlidingMenu.ICanvasTransformer. Each public method lazily looks up and caches a static Java
 * method ID, calls the Java method on this wrapper's Handle with its arguments boxed as JValue,
 * and wraps the returned Java reference as a managed object. The static n_ methods run the other
 * way. When Java invokes one of these methods on a managed subclass, the delegate built by the
 * matching Get…Handler method converts the JNI handles to managed objects, calls the virtual C#
 * method, and hands back a local JNI reference. All instances share the static class handle,
 * method IDs and delegates, which start empty and are filled on first use, so no setup call is
 * needed beforehand.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace Com.Pribevo.Slidingmenu.Lib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']"
	[Register ("com/pribevo/slidingmenu/lib/CanvasTransformerBuilder", DoNotGenerateAcw=true)]
	public class CanvasTransformerBuilder : Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference, filled on the first read of class_ref; the new
		/// modifier gives this class its own slot instead of the base class's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass receives the cache field by ref, so the lookup by JNI class name happens once
		/// and later reads reuse the stored reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pribevo/slidingmenu/lib/CanvasTransformerBuilder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor; it stays zero until the first instance of
		/// exactly this class is built.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Used by the non-virtual branch of each method below, so the call targets this Java
		/// class's implementation rather than whatever a subclass overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each method compares GetType() against this value to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CanvasTransformerBuilder); }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer tells the base class whether this
		/// wrapper takes ownership of javaReference.
		/// </summary>
		protected CanvasTransformerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public CanvasTransformerBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already attached to this wrapper, so a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own
			// registered Java type with the "()V" signature, so its runtime type matches the
			// managed type instead of being the plain base class.
			if (GetType () != typeof (CanvasTransformerBuilder)) {
				// TransferLocalRef makes the wrapper take over the local reference returned by
				// StartCreateInstance.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two so the handle is stored on this wrapper before the Java
				// constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// This path covers direct instances of this class; the constructor ID is looked up
			// against class_ref only once.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate cached across calls; it stays null until the handler named in
		/// ConcatTransformer's Register attribute first asks for it.
		/// </summary>
		static Delegate cb_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_;
#pragma warning disable 0169
		static Delegate GetConcatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_Handler ()
		{
			if (cb_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_ == null)
				cb_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConcatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_);
			return cb_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_;
		}

		/// <summary>
		/// Runs when Java calls concatTransformer on an object backed by a managed instance.
		/// Because the call goes through the virtual ConcatTransformer, a managed override is what
		/// actually runs.
		/// </summary>
		static IntPtr n_ConcatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because both incoming references belong to the calling JNI
			// frame, not to the managed wrappers.
			CanvasTransformerBuilder __this = global::Java.Lang.Object.GetObject<Com.Pribevo.Slidingmenu.Lib.CanvasTransformerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer p0 = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted into a local JNI reference, which is what the Java
			// caller receives as its return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ConcatTransformer (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached Java method ID for concatTransformer, resolved from class_ref on the first call.
		/// </summary>
		static IntPtr id_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']/method[@name='concatTransformer' and count(parameter)=1 and parameter[1][@type='com.pribevo.slidingmenu.lib.SlidingMenu.CanvasTransformer']]"
		[Register ("concatTransformer", "(Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;", "GetConcatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_Handler")]
		public virtual unsafe global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer ConcatTransformer (global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer p0)
		{
			// The lookup is done once; the signature string must match the Java declaration
			// exactly or GetMethodID fails.
			if (id_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_ == IntPtr.Zero)
				id_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_ = JNIEnv.GetMethodID (class_ref, "concatTransformer", "(Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;");
			global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer __ret;
			// When the runtime type is exactly this class, a normal virtual call is made. For a
			// subclass, this code may have been reached through base from a managed override, so a
			// non-virtual call to the ThresholdClass implementation keeps Java from dispatching
			// back into that override and recursing.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallObjectMethod  (Handle, id_concatTransformer_Lcom_pribevo_slidingmenu_lib_SlidingMenu_CanvasTransformer_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "concatTransformer", "(Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			// The returned reference was a local one that GetObject took ownership of through
			// TransferLocalRef.
			return __ret;
		}

		/// <summary>
		/// Delegate for the four-int rotate overload, built once on demand.
		/// </summary>
		static Delegate cb_rotate_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate whose Func type mirrors the JNI signature "(IIII)": the JNI
		/// environment and this handle, then four ints, with an IntPtr as the returned object
		/// reference, giving Func&lt;IntPtr, IntPtr, int, int, int, int, IntPtr&gt;.
		/// </summary>
		static Delegate GetRotate_IIIIHandler ()
		{
			if (cb_rotate_IIII == null)
				cb_rotate_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_Rotate_IIII);
			return cb_rotate_IIII;
		}

		/// <summary>
		/// Callback for the four-int rotate overload; the ints arrive by value, so only the this
		/// handle needs converting.
		/// </summary>
		static IntPtr n_Rotate_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			CanvasTransformerBuilder __this = global::Java.Lang.Object.GetObject<Com.Pribevo.Slidingmenu.Lib.CanvasTransformerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Rotate so a managed override is honoured, then returns its result
			// as a local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.Rotate (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of rotate(int, int, int, int), cached after the first lookup.
		/// </summary>
		static IntPtr id_rotate_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']/method[@name='rotate' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("rotate", "(IIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;", "GetRotate_IIIIHandler")]
		public virtual unsafe global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer Rotate (int p0, int p1, int p2, int p3)
		{
			// Resolved only while the cache is still zero.
			if (id_rotate_IIII == IntPtr.Zero)
				id_rotate_IIII = JNIEnv.GetMethodID (class_ref, "rotate", "(IIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;");
			// Same virtual or non-virtual choice as in ConcatTransformer; the four ints are passed
			// in order p0 to p3 as JValue entries.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallObjectMethod  (Handle, id_rotate_IIII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "rotate", "(IIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the rotate overload that also takes an Interpolator.
		/// </summary>
		static Delegate cb_rotate_IIIILandroid_view_animation_Interpolator_;
#pragma warning disable 0169
		/// <summary>
		/// The Func gains one extra IntPtr before the return type, for the Interpolator reference
		/// that follows the four ints.
		/// </summary>
		static Delegate GetRotate_IIIILandroid_view_animation_Interpolator_Handler ()
		{
			if (cb_rotate_IIIILandroid_view_animation_Interpolator_ == null)
				cb_rotate_IIIILandroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr, IntPtr>) n_Rotate_IIIILandroid_view_animation_Interpolator_);
			return cb_rotate_IIIILandroid_view_animation_Interpolator_;
		}

		/// <summary>
		/// Unlike the int arguments, native_p4 is an object reference and has to be wrapped before
		/// the managed Rotate can receive it.
		/// </summary>
		static IntPtr n_Rotate_IIIILandroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, IntPtr native_p4)
		{
			CanvasTransformerBuilder __this = global::Java.Lang.Object.GetObject<Com.Pribevo.Slidingmenu.Lib.CanvasTransformerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Interpolator wrapper is fetched without taking ownership, since the reference
			// belongs to the Java caller.
			global::Android.Views.Animations.IInterpolator p4 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator> (native_p4, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Rotate (p0, p1, p2, p3, p4));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the five-argument rotate; it is separate from id_rotate_IIII because Java
		/// overloads differ by signature.
		/// </summary>
		static IntPtr id_rotate_IIIILandroid_view_animation_Interpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']/method[@name='rotate' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.view.animation.Interpolator']]"
		[Register ("rotate", "(IIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;", "GetRotate_IIIILandroid_view_animation_Interpolator_Handler")]
		public virtual unsafe global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer Rotate (int p0, int p1, int p2, int p3, global::Android.Views.Animations.IInterpolator p4)
		{
			// The signature adds Landroid/view/animation/Interpolator; after the four ints, which
			// selects this overload rather than the four-int one.
			if (id_rotate_IIIILandroid_view_animation_Interpolator_ == IntPtr.Zero)
				id_rotate_IIIILandroid_view_animation_Interpolator_ = JNIEnv.GetMethodID (class_ref, "rotate", "(IIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;");
			global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer __ret;
			// The Interpolator wrapper is passed as a JValue, which carries its Java handle into
			// the call.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallObjectMethod  (Handle, id_rotate_IIIILandroid_view_animation_Interpolator_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "rotate", "(IIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for the four-int translate overload, created on first request.
		/// </summary>
		static Delegate cb_translate_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in Translate's Register attribute; it has the same delegate shape
		/// as the four-int rotate handler.
		/// </summary>
		static Delegate GetTranslate_IIIIHandler ()
		{
			if (cb_translate_IIII == null)
				cb_translate_IIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_Translate_IIII);
			return cb_translate_IIII;
		}

		/// <summary>
		/// Java-to-managed entry for translate(int, int, int, int).
		/// </summary>
		static IntPtr n_Translate_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			CanvasTransformerBuilder __this = global::Java.Lang.Object.GetObject<Com.Pribevo.Slidingmenu.Lib.CanvasTransformerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The local reference created here is handed back to Java as the method's return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.Translate (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the four-int translate.
		/// </summary>
		static IntPtr id_translate_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']/method[@name='translate' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("translate", "(IIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;", "GetTranslate_IIIIHandler")]
		public virtual unsafe global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer Translate (int p0, int p1, int p2, int p3)
		{
			// The lookup uses class_ref, not ThresholdClass, so the cached ID always refers to
			// this Java class's method.
			if (id_translate_IIII == IntPtr.Zero)
				id_translate_IIII = JNIEnv.GetMethodID (class_ref, "translate", "(IIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;");
			// In the subclass branch, the method ID is fetched from ThresholdClass on every call
			// rather than stored.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallObjectMethod  (Handle, id_translate_IIII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "translate", "(IIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for translate with an Interpolator, built once.
		/// </summary>
		static Delegate cb_translate_IIIILandroid_view_animation_Interpolator_;
#pragma warning disable 0169
		/// <summary>
		/// Adds an IntPtr parameter for the Interpolator reference after the four ints.
		/// </summary>
		static Delegate GetTranslate_IIIILandroid_view_animation_Interpolator_Handler ()
		{
			if (cb_translate_IIIILandroid_view_animation_Interpolator_ == null)
				cb_translate_IIIILandroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, IntPtr, IntPtr>) n_Translate_IIIILandroid_view_animation_Interpolator_);
			return cb_translate_IIIILandroid_view_animation_Interpolator_;
		}

		/// <summary>
		/// Wraps both the this handle and the Interpolator before calling the virtual Translate.
		/// </summary>
		static IntPtr n_Translate_IIIILandroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, IntPtr native_p4)
		{
			CanvasTransformerBuilder __this = global::Java.Lang.Object.GetObject<Com.Pribevo.Slidingmenu.Lib.CanvasTransformerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's reference to the Interpolator untouched.
			global::Android.Views.Animations.IInterpolator p4 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator> (native_p4, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Translate (p0, p1, p2, p3, p4));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the five-argument translate, kept apart from the four-int one.
		/// </summary>
		static IntPtr id_translate_IIIILandroid_view_animation_Interpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']/method[@name='translate' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='android.view.animation.Interpolator']]"
		[Register ("translate", "(IIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;", "GetTranslate_IIIILandroid_view_animation_Interpolator_Handler")]
		public virtual unsafe global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer Translate (int p0, int p1, int p2, int p3, global::Android.Views.Animations.IInterpolator p4)
		{
			// Resolved once against class_ref using the Interpolator signature.
			if (id_translate_IIIILandroid_view_animation_Interpolator_ == IntPtr.Zero)
				id_translate_IIIILandroid_view_animation_Interpolator_ = JNIEnv.GetMethodID (class_ref, "translate", "(IIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;");
			global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer __ret;
			// Arguments are packed in declaration order: four ints, then the Interpolator.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallObjectMethod  (Handle, id_translate_IIIILandroid_view_animation_Interpolator_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "translate", "(IIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)), JniHandleOwnership.TransferLocalRef);
			// The result comes from a TransferLocalRef wrap, so the wrapper holds the Java
			// reference.
			return __ret;
		}

		/// <summary>
		/// Delegate for the six-int zoom overload.
		/// </summary>
		static Delegate cb_zoom_IIIIII;
#pragma warning disable 0169
		/// <summary>
		/// For "(IIIIII)", the Func has the JNI environment and this handle, six ints, and an
		/// IntPtr return, giving eight type arguments in total.
		/// </summary>
		static Delegate GetZoom_IIIIIIHandler ()
		{
			if (cb_zoom_IIIIII == null)
				cb_zoom_IIIIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, int, IntPtr>) n_Zoom_IIIIII);
			return cb_zoom_IIIIII;
		}

		/// <summary>
		/// Java-to-managed entry for zoom with six ints; only the this handle needs converting.
		/// </summary>
		static IntPtr n_Zoom_IIIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5)
		{
			CanvasTransformerBuilder __this = global::Java.Lang.Object.GetObject<Com.Pribevo.Slidingmenu.Lib.CanvasTransformerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual Zoom so a subclass override runs, then returns a
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.Zoom (p0, p1, p2, p3, p4, p5));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the six-int zoom.
		/// </summary>
		static IntPtr id_zoom_IIIIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']/method[@name='zoom' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("zoom", "(IIIIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;", "GetZoom_IIIIIIHandler")]
		public virtual unsafe global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer Zoom (int p0, int p1, int p2, int p3, int p4, int p5)
		{
			// Looked up once; later calls read the cached value.
			if (id_zoom_IIIIII == IntPtr.Zero)
				id_zoom_IIIIII = JNIEnv.GetMethodID (class_ref, "zoom", "(IIIIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;");
			// The six ints go in order p0 to p5; the branch choice follows the same rule as the
			// other methods.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallObjectMethod  (Handle, id_zoom_IIIIII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoom", "(IIIIII)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for zoom with an Interpolator, created on demand.
		/// </summary>
		static Delegate cb_zoom_IIIIIILandroid_view_animation_Interpolator_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the seven-argument Zoom's Register attribute; it returns the same
		/// cached delegate after the first call.
		/// </summary>
		static Delegate GetZoom_IIIIIILandroid_view_animation_Interpolator_Handler ()
		{
			// The Func has the JNI environment and this handle, six ints, the Interpolator handle,
			// and the IntPtr return, giving ten type arguments.
			if (cb_zoom_IIIIIILandroid_view_animation_Interpolator_ == null)
				cb_zoom_IIIIIILandroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int, int, int, IntPtr, IntPtr>) n_Zoom_IIIIIILandroid_view_animation_Interpolator_);
			return cb_zoom_IIIIIILandroid_view_animation_Interpolator_;
		}

		/// <summary>
		/// The seventh argument arrives as a raw reference in native_p6 and is wrapped before the
		/// managed call.
		/// </summary>
		static IntPtr n_Zoom_IIIIIILandroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5, IntPtr native_p6)
		{
			CanvasTransformerBuilder __this = global::Java.Lang.Object.GetObject<Com.Pribevo.Slidingmenu.Lib.CanvasTransformerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Interpolator is taken without ownership, since the reference belongs to the
			// calling frame.
			global::Android.Views.Animations.IInterpolator p6 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator> (native_p6, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Zoom (p0, p1, p2, p3, p4, p5, p6));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the seven-argument zoom, distinct from id_zoom_IIIIII.
		/// </summary>
		static IntPtr id_zoom_IIIIIILandroid_view_animation_Interpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='CanvasTransformerBuilder']/method[@name='zoom' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='android.view.animation.Interpolator']]"
		[Register ("zoom", "(IIIIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;", "GetZoom_IIIIIILandroid_view_animation_Interpolator_Handler")]
		public virtual unsafe global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer Zoom (int p0, int p1, int p2, int p3, int p4, int p5, global::Android.Views.Animations.IInterpolator p6)
		{
			// The signature ends the parameter list with the Interpolator type, which selects this
			// overload.
			if (id_zoom_IIIIIILandroid_view_animation_Interpolator_ == IntPtr.Zero)
				id_zoom_IIIIIILandroid_view_animation_Interpolator_ = JNIEnv.GetMethodID (class_ref, "zoom", "(IIIIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;");
			global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer __ret;
			// Seven JValue arguments are passed, matching the seven parameters in the signature.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallObjectMethod  (Handle, id_zoom_IIIIIILandroid_view_animation_Interpolator_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.ICanvasTransformer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoom", "(IIIIIILandroid/view/animation/Interpolator;)Lcom/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer;"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6)), JniHandleOwnership.TransferLocalRef);
			// The caller receives a managed wrapper that owns the local reference returned by
			// Java.
			return __ret;
		}
	}
}
