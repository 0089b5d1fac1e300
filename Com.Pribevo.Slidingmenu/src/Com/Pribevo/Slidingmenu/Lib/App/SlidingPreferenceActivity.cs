/*
 * Wraps a Java preference activity class that has a sliding menu, so managed code can call its
 * methods through JNI and override them. Calls run two ways. A managed call caches a JNI method ID
 * and invokes the Java method on Handle. A Java call enters through a static n_ callback, which
 * finds the managed peer of the Java object and calls the virtual managed method, so overrides
 * run. The JNI class reference, method IDs and callback delegates sit in static fields that are
 * filled on first use and shared by all instances. A constructor must set Handle before any method
 * is called.
 */
using System;
using Android.Runtime;

namespace Com.Pribevo.Slidingmenu.Lib.App
{
	/// <summary>
	/// The Register attribute ties this type to the named Java class, and DoNotGenerateAcw=true
	/// means no Android callable wrapper is made for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/pribevo/slidingmenu/lib/app/SlidingPreferenceActivity", DoNotGenerateAcw=true)]
	public class SlidingPreferenceActivity : global::Android.Preferences.PreferenceActivity, global::Com.Pribevo.Slidingmenu.Lib.App.ISlidingActivityBase {


		/// <summary>
		/// Cached JNI reference to the Java class, zero until class_ref is first read; `new` hides
		/// the base class member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass resolves the class on the first read, stores it in java_class_handle and
		/// returns the stored value on later reads, so every method ID below comes from the same
		/// class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pribevo/slidingmenu/lib/app/SlidingPreferenceActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells each method below whether the runtime object is
		/// exactly this type or a managed subclass; in the subclass case calls go nonvirtually to
		/// this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SlidingPreferenceActivity); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected SlidingPreferenceActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// No-argument constructor ID, looked up once and used only when the object is exactly this
		/// type.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public SlidingPreferenceActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is now
			// building its managed peer, so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from the Java class registered for
			// that subclass, so Java-side calls reach the subclass overrides rather than this
			// class alone.
			if (GetType () != typeof (SlidingPreferenceActivity)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact type: construct this Java class directly with its "()V" constructor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the local reference from StartCreateInstance to the wrapper,
			// which keeps its own reference from then on; FinishCreateInstance then runs the
			// constructor on it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate and method ID caches for getSlidingMenu; every bound method below has its own
		/// pair.
		/// </summary>
		static Delegate cb_getSlidingMenu;
		static IntPtr id_getSlidingMenu;
		/// <summary>
		/// The runtime calls the handler getter named in the Register attribute when it binds the
		/// Java native method to managed code; the delegate is built once and reused.
		/// </summary>
		static Delegate GetGetSlidingMenuHandler ()
		{
			if (cb_getSlidingMenu == null)
				cb_getSlidingMenu = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSlidingMenu);
			return cb_getSlidingMenu;
		}

		/// <summary>
		/// Java-to-managed entry point; DoNotTransfer because the incoming reference belongs to the
		/// JNI call, and the result goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetSlidingMenu (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SlidingMenu);
		}

		/// <summary>
		/// Returns the menu object held by the Java activity, wrapped as a managed SlidingMenu.
		/// </summary>
		public unsafe virtual global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu SlidingMenu {
			[Register ("getSlidingMenu", "()Lcom/pribevo/slidingmenu/lib/SlidingMenu;", "GetGetSlidingMenuHandler")]
			get {
				if (id_getSlidingMenu == IntPtr.Zero)
					id_getSlidingMenu = JNIEnv.GetMethodID (class_ref, "getSlidingMenu", "()Lcom/pribevo/slidingmenu/lib/SlidingMenu;");
				// Exact type: a virtual Java call, so Java overrides apply. Subclass: a nonvirtual
				// call to this class's implementation, because a virtual call would go back
				// through n_GetSlidingMenu into the subclass override and recurse when that
				// override calls base. The nonvirtual branch looks up its method ID on each call
				// instead of using the cached field.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu> (JNIEnv.CallObjectMethod (Handle, id_getSlidingMenu), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.SlidingMenu> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSlidingMenu", "()Lcom/pribevo/slidingmenu/lib/SlidingMenu;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches for onCreate(Bundle); the same delegate-plus-ID pattern repeats for each method
		/// below.
		/// </summary>
		static Delegate cb_onCreate_Landroid_os_Bundle_;
		static IntPtr id_onCreate_Landroid_os_Bundle_;
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Called from Java when the activity is created; a zero native_p0 becomes a null Bundle
		/// through GetObject, and the Bundle is borrowed, not owned.
		/// </summary>
		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0);
		}

		/// <summary>
		/// Runs the Java onCreate for this activity, nonvirtually when a managed subclass is
		/// calling it as its base implementation, so the subclass override is not entered again.
		/// </summary>
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		public unsafe virtual void OnCreate (global::Android.OS.Bundle p0)
		{
			if (id_onCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;)V");
			// JValue carries the Bundle's handle; a null Bundle is passed as a null Java
			// reference.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onCreate_Landroid_os_Bundle_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreate", "(Landroid/os/Bundle;)V"), new JValue (p0));
		}

		/// <summary>
		/// Caches for onPostCreate(Bundle).
		/// </summary>
		static Delegate cb_onPostCreate_Landroid_os_Bundle_;
		static IntPtr id_onPostCreate_Landroid_os_Bundle_;
		static Delegate GetOnPostCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onPostCreate_Landroid_os_Bundle_ == null)
				cb_onPostCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostCreate_Landroid_os_Bundle_);
			return cb_onPostCreate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Java-to-managed entry point for onPostCreate; converts the borrowed Bundle reference and
		/// dispatches to the virtual managed method.
		/// </summary>
		static void n_OnPostCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPostCreate (p0);
		}

		/// <summary>
		/// Runs the Java onPostCreate, with the same exact-type versus subclass dispatch as
		/// OnCreate.
		/// </summary>
		[Register ("onPostCreate", "(Landroid/os/Bundle;)V", "GetOnPostCreate_Landroid_os_Bundle_Handler")]
		public unsafe virtual void OnPostCreate (global::Android.OS.Bundle p0)
		{
			if (id_onPostCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onPostCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onPostCreate", "(Landroid/os/Bundle;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onPostCreate_Landroid_os_Bundle_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPostCreate", "(Landroid/os/Bundle;)V"), new JValue (p0));
		}

		/// <summary>
		/// Caches for the View overload of setBehindContentView; each overload keeps separate
		/// fields because a method ID belongs to a single JNI signature.
		/// </summary>
		static Delegate cb_setBehindContentView_Landroid_view_View_;
		static IntPtr id_setBehindContentView_Landroid_view_View_;
		static Delegate GetSetBehindContentView_Landroid_view_View_Handler ()
		{
			if (cb_setBehindContentView_Landroid_view_View_ == null)
				cb_setBehindContentView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBehindContentView_Landroid_view_View_);
			return cb_setBehindContentView_Landroid_view_View_;
		}

		/// <summary>
		/// Wraps the incoming View reference without taking ownership, then calls the matching
		/// managed overload.
		/// </summary>
		static void n_SetBehindContentView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBehindContentView (p0);
		}

		/// <summary>
		/// Passes the view to the Java setBehindContentView(View) method.
		/// </summary>
		[Register ("setBehindContentView", "(Landroid/view/View;)V", "GetSetBehindContentView_Landroid_view_View_Handler")]
		public unsafe virtual void SetBehindContentView (global::Android.Views.View p0)
		{
			if (id_setBehindContentView_Landroid_view_View_ == IntPtr.Zero)
				id_setBehindContentView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "setBehindContentView", "(Landroid/view/View;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBehindContentView_Landroid_view_View_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBehindContentView", "(Landroid/view/View;)V"), new JValue (p0));
		}

		/// <summary>
		/// Caches for the two-argument overload, told apart from the others by its signature
		/// string, which uses ViewGroup$LayoutParams for the nested Java class.
		/// </summary>
		static Delegate cb_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_;
		static IntPtr id_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_;
		static Delegate GetSetBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_Handler ()
		{
			if (cb_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_ == null)
				cb_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_);
			return cb_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_;
		}

		/// <summary>
		/// Converts both borrowed references and calls the two-argument managed overload.
		/// </summary>
		static void n_SetBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup.LayoutParams p1 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup.LayoutParams> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetBehindContentView (p0, p1);
		}

		/// <summary>
		/// Passes the view and its layout parameters to Java in declaration order, matching the
		/// signature.
		/// </summary>
		[Register ("setBehindContentView", "(Landroid/view/View;Landroid/view/ViewGroup$LayoutParams;)V", "GetSetBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_Handler")]
		public unsafe virtual void SetBehindContentView (global::Android.Views.View p0, global::Android.Views.ViewGroup.LayoutParams p1)
		{
			if (id_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_ == IntPtr.Zero)
				id_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_ = JNIEnv.GetMethodID (class_ref, "setBehindContentView", "(Landroid/view/View;Landroid/view/ViewGroup$LayoutParams;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBehindContentView_Landroid_view_View_Landroid_view_ViewGroup_LayoutParams_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBehindContentView", "(Landroid/view/View;Landroid/view/ViewGroup$LayoutParams;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Caches for the int overload, signature "(I)V".
		/// </summary>
		static Delegate cb_setBehindContentView_I;
		static IntPtr id_setBehindContentView_I;
		static Delegate GetSetBehindContentView_IHandler ()
		{
			if (cb_setBehindContentView_I == null)
				cb_setBehindContentView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBehindContentView_I);
			return cb_setBehindContentView_I;
		}

		/// <summary>
		/// The int arrives by value, so only the peer lookup is needed before the managed call.
		/// </summary>
		static void n_SetBehindContentView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBehindContentView (p0);
		}

		/// <summary>
		/// Passes the int to the Java setBehindContentView(int) method.
		/// </summary>
		[Register ("setBehindContentView", "(I)V", "GetSetBehindContentView_IHandler")]
		public unsafe virtual void SetBehindContentView (int p0)
		{
			if (id_setBehindContentView_I == IntPtr.Zero)
				id_setBehindContentView_I = JNIEnv.GetMethodID (class_ref, "setBehindContentView", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBehindContentView_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBehindContentView", "(I)V"), new JValue (p0));
		}

		/// <summary>
		/// Caches for setSlidingActionBarEnabled, signature "(Z)V" for a Java boolean.
		/// </summary>
		static Delegate cb_setSlidingActionBarEnabled_Z;
		static IntPtr id_setSlidingActionBarEnabled_Z;
		static Delegate GetSetSlidingActionBarEnabled_ZHandler ()
		{
			if (cb_setSlidingActionBarEnabled_Z == null)
				cb_setSlidingActionBarEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSlidingActionBarEnabled_Z);
			return cb_setSlidingActionBarEnabled_Z;
		}

		/// <summary>
		/// Receives the Java boolean already marshalled to a managed bool and forwards it.
		/// </summary>
		static void n_SetSlidingActionBarEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSlidingActionBarEnabled (p0);
		}

		/// <summary>
		/// Passes the flag to the Java setSlidingActionBarEnabled method.
		/// </summary>
		[Register ("setSlidingActionBarEnabled", "(Z)V", "GetSetSlidingActionBarEnabled_ZHandler")]
		public unsafe virtual void SetSlidingActionBarEnabled (bool p0)
		{
			if (id_setSlidingActionBarEnabled_Z == IntPtr.Zero)
				id_setSlidingActionBarEnabled_Z = JNIEnv.GetMethodID (class_ref, "setSlidingActionBarEnabled", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSlidingActionBarEnabled_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSlidingActionBarEnabled", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Caches for showContent, which has no arguments.
		/// </summary>
		static Delegate cb_showContent;
		static IntPtr id_showContent;
		static Delegate GetShowContentHandler ()
		{
			if (cb_showContent == null)
				cb_showContent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowContent);
			return cb_showContent;
		}

		/// <summary>
		/// Finds the managed peer and calls its ShowContent, which may be a subclass override.
		/// </summary>
		static void n_ShowContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowContent ();
		}

		/// <summary>
		/// Calls the Java showContent with no arguments.
		/// </summary>
		[Register ("showContent", "()V", "GetShowContentHandler")]
		public unsafe virtual void ShowContent ()
		{
			if (id_showContent == IntPtr.Zero)
				id_showContent = JNIEnv.GetMethodID (class_ref, "showContent", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_showContent);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showContent", "()V"));
		}

		/// <summary>
		/// Caches for showMenu.
		/// </summary>
		static Delegate cb_showMenu;
		static IntPtr id_showMenu;
		static Delegate GetShowMenuHandler ()
		{
			if (cb_showMenu == null)
				cb_showMenu = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowMenu);
			return cb_showMenu;
		}

		/// <summary>
		/// Java-to-managed entry point for showMenu.
		/// </summary>
		static void n_ShowMenu (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowMenu ();
		}

		/// <summary>
		/// Calls the Java showMenu with no arguments.
		/// </summary>
		[Register ("showMenu", "()V", "GetShowMenuHandler")]
		public unsafe virtual void ShowMenu ()
		{
			if (id_showMenu == IntPtr.Zero)
				id_showMenu = JNIEnv.GetMethodID (class_ref, "showMenu", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_showMenu);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showMenu", "()V"));
		}

		/// <summary>
		/// Caches for showSecondaryMenu.
		/// </summary>
		static Delegate cb_showSecondaryMenu;
		static IntPtr id_showSecondaryMenu;
		static Delegate GetShowSecondaryMenuHandler ()
		{
			if (cb_showSecondaryMenu == null)
				cb_showSecondaryMenu = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowSecondaryMenu);
			return cb_showSecondaryMenu;
		}

		/// <summary>
		/// Java-to-managed entry point for showSecondaryMenu.
		/// </summary>
		static void n_ShowSecondaryMenu (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowSecondaryMenu ();
		}

		/// <summary>
		/// Calls the Java showSecondaryMenu with no arguments.
		/// </summary>
		[Register ("showSecondaryMenu", "()V", "GetShowSecondaryMenuHandler")]
		public unsafe virtual void ShowSecondaryMenu ()
		{
			if (id_showSecondaryMenu == IntPtr.Zero)
				id_showSecondaryMenu = JNIEnv.GetMethodID (class_ref, "showSecondaryMenu", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_showSecondaryMenu);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showSecondaryMenu", "()V"));
		}

		/// <summary>
		/// Caches for toggle.
		/// </summary>
		static Delegate cb_toggle;
		static IntPtr id_toggle;
		static Delegate GetToggleHandler ()
		{
			if (cb_toggle == null)
				cb_toggle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Toggle);
			return cb_toggle;
		}

		/// <summary>
		/// Java-to-managed entry point for toggle.
		/// </summary>
		static void n_Toggle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity __this = global::Java.Lang.Object.GetObject<global::Com.Pribevo.Slidingmenu.Lib.App.SlidingPreferenceActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Toggle ();
		}

		/// <summary>
		/// Calls the Java toggle with no arguments; the nonvirtual branch again keeps a subclass
		/// calling base from re-entering its own override.
		/// </summary>
		[Register ("toggle", "()V", "GetToggleHandler")]
		public unsafe virtual void Toggle ()
		{
			if (id_toggle == IntPtr.Zero)
				id_toggle = JNIEnv.GetMethodID (class_ref, "toggle", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_toggle);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toggle", "()V"));
		}

	}
}
