/*
 * Wraps a Java object that implements com.pribevo.slidingmenu.lib.MenuInterface so C# code can
 * call its methods through JNI, and holds static callbacks that carry calls the other way.
 * Construction checks the handle against the interface's Java class, then keeps a global reference
 * to the object's own class. Each C# method looks up its JNI method ID against that class on first
 * use and caches it per instance. It then calls the method with the arguments packed as JValue in
 * declared order. Each n_ method turns incoming Java handles into managed objects and forwards to
 * the matching IMenuInterface method, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pribevo.Slidingmenu.Lib {
	//Metadata.xml XPath interface reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']"
	[global::Android.Runtime.Register ("com/pribevo/slidingmenu/lib/MenuInterface", DoNotGenerateAcw=true)]
	internal class IMenuInterfaceInvoker : global::Java.Lang.Object, global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface {

		/// <summary>
		/// Class of the MenuInterface type itself, found once when the type is first initialised;
		/// Validate tests every incoming handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pribevo/slidingmenu/lib/MenuInterface");
		/// <summary>
		/// Global reference to the wrapped object's runtime Java class, taken in the constructor
		/// and released in Dispose; every method ID is looked up against it, so it must be non-zero
		/// whenever a call is made.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for handle typed as IMenuInterface; transfer states whether
		/// the caller's reference is handed over or kept by the caller.
		/// </summary>
		public static global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle of the wrong Java type is
		/// rejected before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any class that implements MenuInterface, not only the interface
			// type itself; on failure the message names the object's actual class.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.pribevo.slidingmenu.lib.MenuInterface"));
			// The handle is returned unchanged so it can feed straight into the base constructor.
			return handle;
		}

		/// <summary>
		/// Releases the class reference first, then lets the base class drop the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset turns a second Dispose into a no-op instead
			// of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Order matters here: Validate runs first, the base constructor then sets Handle, and only
		/// after that can GetObjectClass read Handle.
		/// </summary>
		public IMenuInterfaceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields the runtime class, which can be any implementer of
			// MenuInterface, so method IDs resolve against that class's own methods.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference is only valid until the current JNI frame ends; the global copy
			// stays valid across later calls until Dispose deletes it.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped at once so repeated construction does not fill the
			// JNI local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the object's own Java class to the Java.Lang.Object base, the same class used
		/// for the method lookups below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports this invoker as the managed type that the threshold class belongs to.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IMenuInterfaceInvoker); }
		}

		/// <summary>
		/// Cached delegate for Java-to-managed drawFade calls; null until the handler below first
		/// runs, then reused on every later request.
		/// </summary>
		static Delegate cb_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate by wrapping n_DrawFade with JNINativeWrapper.CreateDelegate; the
		/// cast fixes the native shape: JNI env, this, Canvas handle, int, CustomViewBehind handle,
		/// View handle.
		/// </summary>
		static Delegate GetDrawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler ()
		{
			// Once the field is set, later callers get the same delegate instead of a new wrapper.
			if (cb_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == null)
				cb_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_DrawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_);
			return cb_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point for calls from Java: every object arrives as a raw handle, while the int
		/// arrives as a plain value.
		/// </summary>
		static void n_DrawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			// DoNotTransfer is used because the handles belong to the calling Java frame, so the
			// wrappers borrow them and never delete them.
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p2 = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p3 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Arguments go to the managed method in Java's order: Canvas, int, CustomViewBehind,
			// View.
			__this.DrawFade (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; IntPtr.Zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='drawFade' and count(parameter)=4 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='int'] and parameter[3][@type='com.pribevo.slidingmenu.lib.CustomViewBehind'] and parameter[4][@type='android.view.View']]"
		public void DrawFade (global::Android.Graphics.Canvas p0, int p1, global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p2, global::Android.Views.View p3)
		{
			// Reading the signature: Landroid/graphics/Canvas; then I, then
			// Lcom/pribevo/slidingmenu/lib/CustomViewBehind;, then Landroid/view/View; with V
			// return means Canvas, int, CustomViewBehind, View, returning void; if it differs from
			// the Java declaration the lookup fails.
			if (id_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == IntPtr.Zero)
				id_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "drawFade", "(Landroid/graphics/Canvas;ILcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)V");
			// Each JValue is built in declared order; JNI reads arguments by position, so
			// reordering them would hand values to the wrong parameters.
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_drawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// Cached delegate for Java-to-managed drawSelector calls.
		/// </summary>
		static Delegate cb_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_DrawSelector; the shape is JNI env, this, View handle, Canvas handle, then a
		/// float passed by value.
		/// </summary>
		static Delegate GetDrawSelector_Landroid_view_View_Landroid_graphics_Canvas_FHandler ()
		{
			if (cb_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F == null)
				cb_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, float>) n_DrawSelector_Landroid_view_View_Landroid_graphics_Canvas_F);
			return cb_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F;
		}

		/// <summary>
		/// Only the two object handles need wrapping; the float p2 passes straight through to the
		/// managed method.
		/// </summary>
		static void n_DrawSelector_Landroid_view_View_Landroid_graphics_Canvas_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, float p2)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DrawSelector (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for drawSelector, zero until the first call.
		/// </summary>
		IntPtr id_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='drawSelector' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.graphics.Canvas'] and parameter[3][@type='float']]"
		public void DrawSelector (global::Android.Views.View p0, global::Android.Graphics.Canvas p1, float p2)
		{
			// Signature (Landroid/view/View;Landroid/graphics/Canvas;F)V means View, Canvas,
			// float, returning void; here the View comes before the Canvas, unlike drawFade and
			// drawShadow.
			if (id_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F == IntPtr.Zero)
				id_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F = JNIEnv.GetMethodID (class_ref, "drawSelector", "(Landroid/view/View;Landroid/graphics/Canvas;F)V");
			// JValue(p2) carries the value as a JNI float, matching the F in the signature.
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_drawSelector_Landroid_view_View_Landroid_graphics_Canvas_F, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached delegate for Java-to-managed drawShadow calls.
		/// </summary>
		static Delegate cb_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_DrawShadow with the shape env, this, Canvas handle, Drawable handle, int.
		/// </summary>
		static Delegate GetDrawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_IHandler ()
		{
			if (cb_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I == null)
				cb_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_DrawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I);
			return cb_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I;
		}

		/// <summary>
		/// Wraps the Canvas and Drawable handles without taking ownership, then forwards them with
		/// the int unchanged.
		/// </summary>
		static void n_DrawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Drawables.Drawable p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DrawShadow (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for drawShadow.
		/// </summary>
		IntPtr id_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='drawShadow' and count(parameter)=3 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='android.graphics.drawable.Drawable'] and parameter[3][@type='int']]"
		public void DrawShadow (global::Android.Graphics.Canvas p0, global::Android.Graphics.Drawables.Drawable p1, int p2)
		{
			// Signature (Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;I)V means
			// Canvas, Drawable, int, returning void.
			if (id_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I == IntPtr.Zero)
				id_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I = JNIEnv.GetMethodID (class_ref, "drawShadow", "(Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;I)V");
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_drawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_I, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached delegate for getAbsLeftBound; this method, getAbsRightBound and getMenuLeft share
		/// the same native shape.
		/// </summary>
		static Delegate cb_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Uses Func rather than Action because the Java method returns a value: env, this, two
		/// handles, and an int result.
		/// </summary>
		static Delegate GetGetAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler ()
		{
			if (cb_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == null)
				cb_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_GetAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_);
			return cb_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		}

		/// <summary>
		/// The int returned by the managed implementation goes back to Java unchanged.
		/// </summary>
		static int n_GetAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0 = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetAbsLeftBound (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getAbsLeftBound.
		/// </summary>
		IntPtr id_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='getAbsLeftBound' and count(parameter)=2 and parameter[1][@type='com.pribevo.slidingmenu.lib.CustomViewBehind'] and parameter[2][@type='android.view.View']]"
		public int GetAbsLeftBound (global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0, global::Android.Views.View p1)
		{
			if (id_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == IntPtr.Zero)
				id_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "getAbsLeftBound", "(Lcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)I");
			int __ret = global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_getAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for getAbsRightBound, with the same shape as getAbsLeftBound.
		/// </summary>
		static Delegate cb_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetGetAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler ()
		{
			if (cb_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == null)
				cb_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_GetAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_);
			return cb_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		}

		/// <summary>
		/// Forwards the two wrapped handles to GetAbsRightBound and returns its int to Java.
		/// </summary>
		static int n_GetAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0 = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetAbsRightBound (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getAbsRightBound.
		/// </summary>
		IntPtr id_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='getAbsRightBound' and count(parameter)=2 and parameter[1][@type='com.pribevo.slidingmenu.lib.CustomViewBehind'] and parameter[2][@type='android.view.View']]"
		public int GetAbsRightBound (global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0, global::Android.Views.View p1)
		{
			// Same parameter list as getAbsLeftBound; only the Java method name tells the two
			// apart, so their cached IDs must not be swapped.
			if (id_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == IntPtr.Zero)
				id_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "getAbsRightBound", "(Lcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)I");
			int __ret = global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_getAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for getMenuLeft.
		/// </summary>
		static Delegate cb_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetGetMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler ()
		{
			if (cb_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == null)
				cb_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_GetMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_);
			return cb_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		}

		/// <summary>
		/// Same pattern as the two bound callbacks: wrap CustomViewBehind and View, forward them,
		/// return the int.
		/// </summary>
		static int n_GetMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0 = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetMenuLeft (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getMenuLeft.
		/// </summary>
		IntPtr id_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='getMenuLeft' and count(parameter)=2 and parameter[1][@type='com.pribevo.slidingmenu.lib.CustomViewBehind'] and parameter[2][@type='android.view.View']]"
		public int GetMenuLeft (global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0, global::Android.Views.View p1)
		{
			// Same signature as the bound methods: CustomViewBehind, View, returning int.
			if (id_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ == IntPtr.Zero)
				id_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "getMenuLeft", "(Lcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)I");
			int __ret = global::Android.Runtime.JNIEnv.CallIntMethod (Handle, id_getMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for marginTouchAllowed; this method, menuOpenTouchAllowed and
		/// menuTouchInQuickReturn share the View, int, int shape.
		/// </summary>
		static Delegate cb_marginTouchAllowed_Landroid_view_View_II;
#pragma warning disable 0169
		static Delegate GetMarginTouchAllowed_Landroid_view_View_IIHandler ()
		{
			// The Func ends in bool because the Java method returns boolean, written Z in its
			// signature.
			if (cb_marginTouchAllowed_Landroid_view_View_II == null)
				cb_marginTouchAllowed_Landroid_view_View_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_MarginTouchAllowed_Landroid_view_View_II);
			return cb_marginTouchAllowed_Landroid_view_View_II;
		}

		/// <summary>
		/// Only the View needs wrapping; the two ints pass through by value.
		/// </summary>
		static bool n_MarginTouchAllowed_Landroid_view_View_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.MarginTouchAllowed (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for marginTouchAllowed.
		/// </summary>
		IntPtr id_marginTouchAllowed_Landroid_view_View_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='marginTouchAllowed' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		public bool MarginTouchAllowed (global::Android.Views.View p0, int p1, int p2)
		{
			// Signature (Landroid/view/View;II)Z means View, int, int, returning boolean.
			if (id_marginTouchAllowed_Landroid_view_View_II == IntPtr.Zero)
				id_marginTouchAllowed_Landroid_view_View_II = JNIEnv.GetMethodID (class_ref, "marginTouchAllowed", "(Landroid/view/View;II)Z");
			// CallBooleanMethod matches the Z return type.
			bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_marginTouchAllowed_Landroid_view_View_II, new JValue (p0), new JValue (p1), new JValue (p2));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for menuClosedSlideAllowed; this method and menuOpenSlideAllowed take a
		/// single int.
		/// </summary>
		static Delegate cb_menuClosedSlideAllowed_I;
#pragma warning disable 0169
		static Delegate GetMenuClosedSlideAllowed_IHandler ()
		{
			if (cb_menuClosedSlideAllowed_I == null)
				cb_menuClosedSlideAllowed_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_MenuClosedSlideAllowed_I);
			return cb_menuClosedSlideAllowed_I;
		}

		/// <summary>
		/// Apart from this there are no object arguments, so the int goes straight to the managed
		/// method and its bool goes straight back.
		/// </summary>
		static bool n_MenuClosedSlideAllowed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MenuClosedSlideAllowed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for menuClosedSlideAllowed.
		/// </summary>
		IntPtr id_menuClosedSlideAllowed_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='menuClosedSlideAllowed' and count(parameter)=1 and parameter[1][@type='int']]"
		public bool MenuClosedSlideAllowed (int p0)
		{
			// Signature (I)Z means one int, returning boolean.
			if (id_menuClosedSlideAllowed_I == IntPtr.Zero)
				id_menuClosedSlideAllowed_I = JNIEnv.GetMethodID (class_ref, "menuClosedSlideAllowed", "(I)Z");
			return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_menuClosedSlideAllowed_I, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for menuOpenSlideAllowed.
		/// </summary>
		static Delegate cb_menuOpenSlideAllowed_I;
#pragma warning disable 0169
		static Delegate GetMenuOpenSlideAllowed_IHandler ()
		{
			if (cb_menuOpenSlideAllowed_I == null)
				cb_menuOpenSlideAllowed_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_MenuOpenSlideAllowed_I);
			return cb_menuOpenSlideAllowed_I;
		}

		/// <summary>
		/// Mirrors n_MenuClosedSlideAllowed_I but calls MenuOpenSlideAllowed.
		/// </summary>
		static bool n_MenuOpenSlideAllowed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MenuOpenSlideAllowed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for menuOpenSlideAllowed.
		/// </summary>
		IntPtr id_menuOpenSlideAllowed_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='menuOpenSlideAllowed' and count(parameter)=1 and parameter[1][@type='int']]"
		public bool MenuOpenSlideAllowed (int p0)
		{
			// Same (I)Z signature as menuClosedSlideAllowed; only the method name selects which
			// Java method runs.
			if (id_menuOpenSlideAllowed_I == IntPtr.Zero)
				id_menuOpenSlideAllowed_I = JNIEnv.GetMethodID (class_ref, "menuOpenSlideAllowed", "(I)Z");
			return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_menuOpenSlideAllowed_I, new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for menuOpenTouchAllowed.
		/// </summary>
		static Delegate cb_menuOpenTouchAllowed_Landroid_view_View_II;
#pragma warning disable 0169
		static Delegate GetMenuOpenTouchAllowed_Landroid_view_View_IIHandler ()
		{
			if (cb_menuOpenTouchAllowed_Landroid_view_View_II == null)
				cb_menuOpenTouchAllowed_Landroid_view_View_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_MenuOpenTouchAllowed_Landroid_view_View_II);
			return cb_menuOpenTouchAllowed_Landroid_view_View_II;
		}

		/// <summary>
		/// Wraps the View handle, passes both ints unchanged and returns the managed bool.
		/// </summary>
		static bool n_MenuOpenTouchAllowed_Landroid_view_View_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.MenuOpenTouchAllowed (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for menuOpenTouchAllowed.
		/// </summary>
		IntPtr id_menuOpenTouchAllowed_Landroid_view_View_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='menuOpenTouchAllowed' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		public bool MenuOpenTouchAllowed (global::Android.Views.View p0, int p1, int p2)
		{
			// Signature (Landroid/view/View;II)Z, identical to marginTouchAllowed.
			if (id_menuOpenTouchAllowed_Landroid_view_View_II == IntPtr.Zero)
				id_menuOpenTouchAllowed_Landroid_view_View_II = JNIEnv.GetMethodID (class_ref, "menuOpenTouchAllowed", "(Landroid/view/View;II)Z");
			bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_menuOpenTouchAllowed_Landroid_view_View_II, new JValue (p0), new JValue (p1), new JValue (p2));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for menuTouchInQuickReturn.
		/// </summary>
		static Delegate cb_menuTouchInQuickReturn_Landroid_view_View_II;
#pragma warning disable 0169
		static Delegate GetMenuTouchInQuickReturn_Landroid_view_View_IIHandler ()
		{
			if (cb_menuTouchInQuickReturn_Landroid_view_View_II == null)
				cb_menuTouchInQuickReturn_Landroid_view_View_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_MenuTouchInQuickReturn_Landroid_view_View_II);
			return cb_menuTouchInQuickReturn_Landroid_view_View_II;
		}

		/// <summary>
		/// Same flow as the other View, int, int callbacks: wrap the View, forward, return the
		/// bool.
		/// </summary>
		static bool n_MenuTouchInQuickReturn_Landroid_view_View_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.MenuTouchInQuickReturn (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for menuTouchInQuickReturn.
		/// </summary>
		IntPtr id_menuTouchInQuickReturn_Landroid_view_View_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='menuTouchInQuickReturn' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		public bool MenuTouchInQuickReturn (global::Android.Views.View p0, int p1, int p2)
		{
			// Signature (Landroid/view/View;II)Z again: View, int, int, returning boolean.
			if (id_menuTouchInQuickReturn_Landroid_view_View_II == IntPtr.Zero)
				id_menuTouchInQuickReturn_Landroid_view_View_II = JNIEnv.GetMethodID (class_ref, "menuTouchInQuickReturn", "(Landroid/view/View;II)Z");
			bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_menuTouchInQuickReturn_Landroid_view_View_II, new JValue (p0), new JValue (p1), new JValue (p2));
			return __ret;
		}

		/// <summary>
		/// Cached delegate for scrollBehindTo.
		/// </summary>
		static Delegate cb_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_ScrollBehindTo with the shape env, this, int, int, CustomViewBehind handle,
		/// float.
		/// </summary>
		static Delegate GetScrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_FHandler ()
		{
			if (cb_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F == null)
				cb_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr, float>) n_ScrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F);
			return cb_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F;
		}

		/// <summary>
		/// Only the CustomViewBehind handle is wrapped; both ints and the float arrive by value.
		/// </summary>
		static void n_ScrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, float p3)
		{
			global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.IMenuInterface> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p2 = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ScrollBehindTo (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for scrollBehindTo.
		/// </summary>
		IntPtr id_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']/method[@name='scrollBehindTo' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='com.pribevo.slidingmenu.lib.CustomViewBehind'] and parameter[4][@type='float']]"
		public void ScrollBehindTo (int p0, int p1, global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p2, float p3)
		{
			// (IILcom/pribevo/slidingmenu/lib/CustomViewBehind;F)V reads as int, int,
			// CustomViewBehind, float, returning void.
			if (id_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F == IntPtr.Zero)
				id_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F = JNIEnv.GetMethodID (class_ref, "scrollBehindTo", "(IILcom/pribevo/slidingmenu/lib/CustomViewBehind;F)V");
			// Arguments are packed in the order the signature lists them: two ints, the
			// CustomViewBehind, then the float.
			global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_scrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_F, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

	}

}
