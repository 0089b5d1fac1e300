using System;

using Android.Runtime;

namespace Com.Pribevo.Slidingmenu.Lib {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pribevo.slidingmenu.lib']/interface[@name='MenuInterface']"
	[Register ("com/pribevo/slidingmenu/lib/MenuInterface", "", "Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker")]
	public partial interface IMenuInterface : IJavaObject {

		/// <summary>
		/// Descriptor reads Canvas, int, CustomViewBehind, View, returning void. p1 is the single
		/// int, placed between the canvas and the behind view.
		/// </summary>
		[Register ("drawFade", "(Landroid/graphics/Canvas;ILcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)V", "GetDrawFade_Landroid_graphics_Canvas_ILcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		void DrawFade (global::Android.Graphics.Canvas p0, int p1, global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p2, global::Android.Views.View p3);

		/// <summary>
		/// The F at the end of the descriptor makes p2 a Java float, which matches the C# float.
		/// </summary>
		[Register ("drawSelector", "(Landroid/view/View;Landroid/graphics/Canvas;F)V", "GetDrawSelector_Landroid_view_View_Landroid_graphics_Canvas_FHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		void DrawSelector (global::Android.Views.View p0, global::Android.Graphics.Canvas p1, float p2);

		[Register ("drawShadow", "(Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;I)V", "GetDrawShadow_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_IHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		void DrawShadow (global::Android.Graphics.Canvas p0, global::Android.Graphics.Drawables.Drawable p1, int p2);

		[Register ("getAbsLeftBound", "(Lcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)I", "GetGetAbsLeftBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		int GetAbsLeftBound (global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0, global::Android.Views.View p1);

		[Register ("getAbsRightBound", "(Lcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)I", "GetGetAbsRightBound_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		int GetAbsRightBound (global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0, global::Android.Views.View p1);

		[Register ("getMenuLeft", "(Lcom/pribevo/slidingmenu/lib/CustomViewBehind;Landroid/view/View;)I", "GetGetMenuLeft_Lcom_pribevo_slidingmenu_lib_CustomViewBehind_Landroid_view_View_Handler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		int GetMenuLeft (global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p0, global::Android.Views.View p1);

		/// <summary>
		/// Worked descriptor: (Landroid/view/View;II)Z reads as View, int, int, returning boolean,
		/// which maps to p0, p1, p2 and bool here. MenuOpenTouchAllowed and MenuTouchInQuickReturn
		/// share this shape.
		/// </summary>
		[Register ("marginTouchAllowed", "(Landroid/view/View;II)Z", "GetMarginTouchAllowed_Landroid_view_View_IIHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		bool MarginTouchAllowed (global::Android.Views.View p0, int p1, int p2);

		/// <summary>
		/// (I)Z means one int in and one boolean out. MenuOpenSlideAllowed has the same shape.
		/// </summary>
		[Register ("menuClosedSlideAllowed", "(I)Z", "GetMenuClosedSlideAllowed_IHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		bool MenuClosedSlideAllowed (int p0);

		[Register ("menuOpenSlideAllowed", "(I)Z", "GetMenuOpenSlideAllowed_IHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		bool MenuOpenSlideAllowed (int p0);

		[Register ("menuOpenTouchAllowed", "(Landroid/view/View;II)Z", "GetMenuOpenTouchAllowed_Landroid_view_View_IIHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		bool MenuOpenTouchAllowed (global::Android.Views.View p0, int p1, int p2);

		[Register ("menuTouchInQuickReturn", "(Landroid/view/View;II)Z", "GetMenuTouchInQuickReturn_Landroid_view_View_IIHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		bool MenuTouchInQuickReturn (global::Android.Views.View p0, int p1, int p2);

		/// <summary>
		/// Takes two ints, then the behind view, then a float, and returns nothing. The order p0 to
		/// p3 must follow the descriptor exactly.
		/// </summary>
		[Register ("scrollBehindTo", "(IILcom/pribevo/slidingmenu/lib/CustomViewBehind;F)V", "GetScrollBehindTo_IILcom_pribevo_slidingmenu_lib_CustomViewBehind_FHandler:Com.Pribevo.Slidingmenu.Lib.IMenuInterfaceInvoker, Com.Pribevo.Slidingmenu")]
		void ScrollBehindTo (int p0, int p1, global::Com.Pribevo.Slidingmenu.Lib.CustomViewBehind p2, float p3);
	}
}
