/*
 * Wraps a Java SlidingMenu so managed code can configure it and react to it. Every property and
 * method caches its JNI method ID in a static field on first use, then makes one call on Handle,
 * which the constructor sets. The opened and closed callbacks come back through two small
 * Java-backed listener objects. Each event creates its listener lazily, registers it once through
 * SetOnOpenedListener or SetOnClosedListener, and afterwards only adds or removes managed
 * delegates. All method-ID lookups go through the shared class_ref. Ints, floats and references
 * pass through unchanged, with no range or null check on the managed side.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace Com.Pribevo.Slidingmenu.Lib {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']"
	[global::Android.Runtime.Register ("com/pribevo/slidingmenu/lib/SlidingMenu", DoNotGenerateAcw=true)]
	public partial class SlidingMenu : global::Android.Widget.RelativeLayout {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='SlidingMenu.CanvasTransformer']"
		[Register ("com/pribevo/slidingmenu/lib/SlidingMenu$CanvasTransformer", "", "")]
		public partial interface ICanvasTransformer : IJavaObject {
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='SlidingMenu.OnOpenedListener']"
		[Register ("com/pribevo/slidingmenu/lib/SlidingMenu$OnOpenedListener", "", "")]
		public partial interface IOnOpenedListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='SlidingMenu.OnOpenedListener']/method[@name='onOpened' and count(parameter)=0]"
			[Register ("onOpened", "()V", "")]
			void OnOpened ();
		}

		[global::Android.Runtime.Register ("mono/com/pribevo/slidingmenu/lib/SlidingMenu_OnOpenedListenerImplementor")]
		internal sealed partial class IOnOpenedListenerImplementor : global::Java.Lang.Object, IOnOpenedListener {

			/// <summary>
			/// The object passed as sender to every handler. The Opened event passes the owning
			/// SlidingMenu.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer with its no-argument constructor in two steps.
			/// StartCreateInstance allocates it and the base constructor takes over that local
			/// reference, then FinishCreateInstance runs the constructor on Handle. sender is
			/// stored only after the Java object exists.
			/// </summary>
			public IOnOpenedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pribevo/slidingmenu/lib/SlidingMenu_OnOpenedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Multicast delegate holding every subscriber of the Opened event. It is null until
			/// the first handler is added, and null again once all handlers are removed.
			/// </summary>
			public EventHandler Handler;
#pragma warning restore 0649

			public void OnOpened ()
			{
				// Copying to a local before the null test means that a handler removed on another
				// thread between the test and the call cannot leave a null delegate to invoke.
				// With no subscribers, the Java callback does nothing.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
		}

		/// <summary>
		/// Created on the first Opened subscription and kept for the life of this menu. Removing
		/// every handler leaves it, and its Java registration, in place with an empty Handler.
		/// </summary>
		IOnOpenedListenerImplementor __OnOpened;

		/// <summary>
		/// Raised through the one listener that is set on the Java side on the first subscription.
		/// </summary>
		public event EventHandler Opened {
			add {
				// Only the first subscription builds and registers the listener, so the Java side
				// sees SetOnOpenedListener once however many handlers are added. A direct call to
				// SetOnOpenedListener with another listener is not tracked here: __OnOpened stays
				// set, and later subscriptions only add to this implementor's Handler.
				if (__OnOpened == null) {
					__OnOpened = new IOnOpenedListenerImplementor (this);
					SetOnOpenedListener (__OnOpened);
				}
				__OnOpened.Handler += value;
			}
			// Removing before any add, or removing a handler that was never added, changes
			// nothing.
			remove {
				if (__OnOpened != null)
					__OnOpened.Handler -= value;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='SlidingMenu.OnClosedListener']"
		[Register ("com/pribevo/slidingmenu/lib/SlidingMenu$OnClosedListener", "", "")]
		public partial interface IOnClosedListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='SlidingMenu.OnClosedListener']/method[@name='onClosed' and count(parameter)=0]"
			[Register ("onClosed", "()V", "")]
			void OnClosed ();
		}

		[global::Android.Runtime.Register ("mono/com/pribevo/slidingmenu/lib/SlidingMenu_OnClosedListenerImplementor")]
		internal sealed partial class IOnClosedListenerImplementor : global::Java.Lang.Object, IOnClosedListener {

			object sender;

			public IOnClosedListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pribevo/slidingmenu/lib/SlidingMenu_OnClosedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler Handler;
#pragma warning restore 0649

			public void OnClosed ()
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
		}

		/// <summary>
		/// Uses the same lazy, register-once scheme as __OnOpened, applied to the closed callback
		/// through SetOnClosedListener and Handler on IOnClosedListenerImplementor.
		/// </summary>
		IOnClosedListenerImplementor __OnClosed;

		/// <summary>
		/// Raised through the one listener that is set on the Java side on the first subscription.
		/// </summary>
		public event EventHandler Closed {
			add {
				if (__OnClosed == null) {
					__OnClosed = new IOnClosedListenerImplementor (this);
					SetOnClosedListener (__OnClosed);
				}
				__OnClosed.Handler += value;
			}
			remove {
				if (__OnClosed != null)
					__OnClosed.Handler -= value;
			}
		}

		/// <summary>
		/// new hides RelativeLayout's class_ref, so every lookup here resolves against the
		/// SlidingMenu Java class. FindClass fills java_class_handle on the first call and reuses
		/// it afterwards, for all instances.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pribevo/slidingmenu/lib/SlidingMenu", ref java_class_handle);
			}
		}

		/// <summary>
		/// Inherited RelativeLayout members compare GetType() with ThresholdType and dispatch
		/// through ThresholdClass, so both must name SlidingMenu itself and not its base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SlidingMenu); }
		}

		protected SlidingMenu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID, looked up once on the first direct construction of a plain SlidingMenu.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/constructor[@name='SlidingMenu' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SlidingMenu (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means the wrapper was already tied to a Java object before
			// this body ran, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from GetType(), the Java class
			// registered for that subclass, so its overrides can be reached. The cached
			// SlidingMenu constructor ID is not used on this path.
			if (GetType () != typeof (SlidingMenu)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// Allocation and construction are split. SetHandle first ties the new local reference
			// to this wrapper, then FinishCreateInstance runs the Java constructor with p0 on that
			// Handle, using the same class and constructor ID.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		static IntPtr id_getMode;
		static IntPtr id_setMode_I;
		/// <summary>
		/// Every read and write goes straight to the Java object; only the method IDs are cached,
		/// so a value set here reads back as whatever Java getMode returns. Mode_ExBind casts this
		/// int to Mode_Enum, which names 0 and 1 only.
		/// </summary>
		public unsafe int Mode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='getMode' and count(parameter)=0]"
			[Register ("getMode", "()I", "")]
			get {
				// If two threads reach the first access together, both look up the method and both
				// store the same ID.
				if (id_getMode == IntPtr.Zero)
					id_getMode = JNIEnv.GetMethodID (class_ref, "getMode", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getMode);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setMode' and count(parameter)=1]"
			[Register ("setMode", "(I)V", "")]
			set {
				if (id_setMode_I == IntPtr.Zero)
					id_setMode_I = JNIEnv.GetMethodID (class_ref, "setMode", "(I)V");
				JNIEnv.CallVoidMethod  (Handle, id_setMode_I, new JValue (value));
			}
		}

		static IntPtr id_getTouchModeAbove;
		static IntPtr id_setTouchModeAbove_I;
		/// <summary>
		/// The int is passed unchanged to setTouchModeAbove. TouchModeAbove_ExBind names only 0 and
		/// 2, so a 1 read through it comes back as an unnamed TouchMode_Enum value.
		/// </summary>
		public unsafe int TouchModeAbove {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='getTouchModeAbove' and count(parameter)=0]"
			[Register ("getTouchModeAbove", "()I", "")]
			get {
				if (id_getTouchModeAbove == IntPtr.Zero)
					id_getTouchModeAbove = JNIEnv.GetMethodID (class_ref, "getTouchModeAbove", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getTouchModeAbove);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setTouchModeAbove' and count(parameter)=1]"
			[Register ("setTouchModeAbove", "(I)V", "")]
			set {
				if (id_setTouchModeAbove_I == IntPtr.Zero)
					id_setTouchModeAbove_I = JNIEnv.GetMethodID (class_ref, "setTouchModeAbove", "(I)V");
				JNIEnv.CallVoidMethod  (Handle, id_setTouchModeAbove_I, new JValue (value));
			}
		}

		static IntPtr id_getBehindOffset;
		static IntPtr id_setBehindOffset_I;
		/// <summary>
		/// A plain int forwarded to setBehindOffset and read back from getBehindOffset.
		/// SetBehindOffsetRes is a separate Java method with an int of its own, and nothing here
		/// relates the two.
		/// </summary>
		public unsafe int BehindOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='getBehindOffset' and count(parameter)=0]"
			[Register ("getBehindOffset", "()I", "")]
			get {
				if (id_getBehindOffset == IntPtr.Zero)
					id_getBehindOffset = JNIEnv.GetMethodID (class_ref, "getBehindOffset", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getBehindOffset);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setBehindOffset' and count(parameter)=1]"
			[Register ("setBehindOffset", "(I)V", "")]
			set {
				if (id_setBehindOffset_I == IntPtr.Zero)
					id_setBehindOffset_I = JNIEnv.GetMethodID (class_ref, "setBehindOffset", "(I)V");
				JNIEnv.CallVoidMethod  (Handle, id_setBehindOffset_I, new JValue (value));
			}
		}

		static IntPtr id_isMenuShowing;
		/// <summary>
		/// Each read is a fresh JNI call, so two reads may differ if ShowMenu or ShowContent ran
		/// between them. Copy the value once when several decisions depend on it.
		/// </summary>
		public unsafe bool IsMenuShowing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='isMenuShowing' and count(parameter)=0]"
			[Register ("isMenuShowing", "()Z", "")]
			get {
				if (id_isMenuShowing == IntPtr.Zero)
					id_isMenuShowing = JNIEnv.GetMethodID (class_ref, "isMenuShowing", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isMenuShowing);
			}
		}

		static IntPtr id_isSecondaryMenuShowing;
		/// <summary>
		/// Like IsMenuShowing, this asks Java on every read and caches nothing but the method ID.
		/// </summary>
		public unsafe bool IsSecondaryMenuShowing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='isSecondaryMenuShowing' and count(parameter)=0]"
			[Register ("isSecondaryMenuShowing", "()Z", "")]
			get {
				if (id_isSecondaryMenuShowing == IntPtr.Zero)
					id_isSecondaryMenuShowing = JNIEnv.GetMethodID (class_ref, "isSecondaryMenuShowing", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isSecondaryMenuShowing);
			}
		}

		static IntPtr id_getMenu;
		public unsafe global::Android.Views.View Menu {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='getMenu' and count(parameter)=0]"
			[Register ("getMenu", "()Landroid/view/View;", "")]
			get {
				if (id_getMenu == IntPtr.Zero)
					id_getMenu = JNIEnv.GetMethodID (class_ref, "getMenu", "()Landroid/view/View;");
				// TransferLocalRef hands the returned local reference to GetObject, which wraps it
				// as a View. A null Java result gives null here, so callers must check before use.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_getMenu), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Both arguments cross as JValues: p0 by its Java handle and p1 as a plain int.
		/// AttachToActivity_ExBind reaches this method with 1 for Sliding_Enum.CONTENT.
		/// </summary>
		static IntPtr id_attachToActivity_Landroid_app_Activity_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='attachToActivity' and count(parameter)=2]"
		[Register ("attachToActivity", "(Landroid/app/Activity;I)V", "")]
		public unsafe void AttachToActivity (global::Android.App.Activity p0, int p1)
		{
			if (id_attachToActivity_Landroid_app_Activity_I == IntPtr.Zero)
				id_attachToActivity_Landroid_app_Activity_I = JNIEnv.GetMethodID (class_ref, "attachToActivity", "(Landroid/app/Activity;I)V");
			JNIEnv.CallVoidMethod  (Handle, id_attachToActivity_Landroid_app_Activity_I, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// SetShadowWidthRes, SetShadowDrawable, SetMenu, SetSecondaryMenu and SetBehindOffsetRes
		/// share one shape: a lazy ID lookup, then one void call that passes the int unchanged,
		/// with no check that it is a valid id.
		/// </summary>
		static IntPtr id_setShadowWidthRes_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setShadowWidthRes' and count(parameter)=1]"
		[Register ("setShadowWidthRes", "(I)V", "")]
		public unsafe void SetShadowWidthRes (int p0)
		{
			if (id_setShadowWidthRes_I == IntPtr.Zero)
				id_setShadowWidthRes_I = JNIEnv.GetMethodID (class_ref, "setShadowWidthRes", "(I)V");
			JNIEnv.CallVoidMethod  (Handle, id_setShadowWidthRes_I, new JValue (p0));
		}

		static IntPtr id_setShadowDrawable_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setShadowDrawable' and count(parameter)=1]"
		[Register ("setShadowDrawable", "(I)V", "")]
		public unsafe void SetShadowDrawable (int p0)
		{
			if (id_setShadowDrawable_I == IntPtr.Zero)
				id_setShadowDrawable_I = JNIEnv.GetMethodID (class_ref, "setShadowDrawable", "(I)V");
			JNIEnv.CallVoidMethod  (Handle, id_setShadowDrawable_I, new JValue (p0));
		}

		/// <summary>
		/// JValue(float) matches the F in the descriptor. A double would not match this signature.
		/// </summary>
		static IntPtr id_setFadeDegree_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setFadeDegree' and count(parameter)=1]"
		[Register ("setFadeDegree", "(F)V", "")]
		public unsafe void SetFadeDegree (float p0)
		{
			if (id_setFadeDegree_F == IntPtr.Zero)
				id_setFadeDegree_F = JNIEnv.GetMethodID (class_ref, "setFadeDegree", "(F)V");
			JNIEnv.CallVoidMethod  (Handle, id_setFadeDegree_F, new JValue (p0));
		}

		static IntPtr id_setMenu_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setMenu' and count(parameter)=1]"
		[Register ("setMenu", "(I)V", "")]
		public unsafe void SetMenu (int p0)
		{
			if (id_setMenu_I == IntPtr.Zero)
				id_setMenu_I = JNIEnv.GetMethodID (class_ref, "setMenu", "(I)V");
			JNIEnv.CallVoidMethod  (Handle, id_setMenu_I, new JValue (p0));
		}

		static IntPtr id_setSecondaryMenu_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setSecondaryMenu' and count(parameter)=1]"
		[Register ("setSecondaryMenu", "(I)V", "")]
		public unsafe void SetSecondaryMenu (int p0)
		{
			if (id_setSecondaryMenu_I == IntPtr.Zero)
				id_setSecondaryMenu_I = JNIEnv.GetMethodID (class_ref, "setSecondaryMenu", "(I)V");
			JNIEnv.CallVoidMethod  (Handle, id_setSecondaryMenu_I, new JValue (p0));
		}

		static IntPtr id_setBehindOffsetRes_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setBehindOffsetRes' and count(parameter)=1]"
		[Register ("setBehindOffsetRes", "(I)V", "")]
		public unsafe void SetBehindOffsetRes (int p0)
		{
			if (id_setBehindOffsetRes_I == IntPtr.Zero)
				id_setBehindOffsetRes_I = JNIEnv.GetMethodID (class_ref, "setBehindOffsetRes", "(I)V");
			JNIEnv.CallVoidMethod  (Handle, id_setBehindOffsetRes_I, new JValue (p0));
		}

		/// <summary>
		/// ShowMenu, ShowSecondaryMenu and ShowContent take no arguments, return nothing, and each
		/// sends a single JNI call to the Java object.
		/// </summary>
		static IntPtr id_showMenu;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='showMenu' and count(parameter)=0]"
		[Register ("showMenu", "()V", "")]
		public unsafe void ShowMenu ()
		{
			if (id_showMenu == IntPtr.Zero)
				id_showMenu = JNIEnv.GetMethodID (class_ref, "showMenu", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_showMenu);
		}

		static IntPtr id_showSecondaryMenu;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='showSecondaryMenu' and count(parameter)=0]"
		[Register ("showSecondaryMenu", "()V", "")]
		public unsafe void ShowSecondaryMenu ()
		{
			if (id_showSecondaryMenu == IntPtr.Zero)
				id_showSecondaryMenu = JNIEnv.GetMethodID (class_ref, "showSecondaryMenu", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_showSecondaryMenu);
		}

		static IntPtr id_showContent;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='showContent' and count(parameter)=0]"
		[Register ("showContent", "()V", "")]
		public unsafe void ShowContent ()
		{
			if (id_showContent == IntPtr.Zero)
				id_showContent = JNIEnv.GetMethodID (class_ref, "showContent", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_showContent);
		}

		/// <summary>
		/// p0 crosses by its Java handle. The Opened event calls this once, passing its
		/// IOnOpenedListenerImplementor, which is a Java.Lang.Object and so has a handle.
		/// </summary>
		static IntPtr id_setOnOpenedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnOpenedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setOnOpenedListener' and count(parameter)=1]"
		[Register ("setOnOpenedListener", "(Lcom/pribevo/slidingmenu/lib/SlidingMenu$OnOpenedListener;)V", "")]
		public unsafe void SetOnOpenedListener (global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.IOnOpenedListener p0)
		{
			if (id_setOnOpenedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnOpenedListener_ == IntPtr.Zero)
				id_setOnOpenedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnOpenedListener_ = JNIEnv.GetMethodID (class_ref, "setOnOpenedListener", "(Lcom/pribevo/slidingmenu/lib/SlidingMenu$OnOpenedListener;)V");
			JNIEnv.CallVoidMethod  (Handle, id_setOnOpenedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnOpenedListener_, new JValue (p0));
		}

		/// <summary>
		/// Closed-side counterpart of SetOnOpenedListener, called by the Closed event on its first
		/// subscription.
		/// </summary>
		static IntPtr id_setOnClosedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnClosedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/class[@name='SlidingMenu']/method[@name='setOnClosedListener' and count(parameter)=1]"
		[Register ("setOnClosedListener", "(Lcom/pribevo/slidingmenu/lib/SlidingMenu$OnClosedListener;)V", "")]
		public unsafe void SetOnClosedListener (global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu.IOnClosedListener p0)
		{
			if (id_setOnClosedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnClosedListener_ == IntPtr.Zero)
				id_setOnClosedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnClosedListener_ = JNIEnv.GetMethodID (class_ref, "setOnClosedListener", "(Lcom/pribevo/slidingmenu/lib/SlidingMenu$OnClosedListener;)V");
			JNIEnv.CallVoidMethod  (Handle, id_setOnClosedListener_Lcom_pribevo_slidingmenu_lib_SlidingMenu_OnClosedListener_, new JValue (p0));
		}

	}
}
