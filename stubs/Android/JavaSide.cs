// Stand-in for the Android platform: the Java side of the bound SlidingMenu library, which can't
// be had here. A SlidingMenu keeps its state in plain fields (mode, touch mode, offsets, its menu
// views inflated from the layouts, which menu shows) and calls its opened and closed listeners.
// Every other Java class answers each call with the plain default.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Runtime
{
	public static class JavaSide
	{
		public static object Create(string javaClass, object[] args)
		{
			if (javaClass == "com/pribevo/slidingmenu/lib/SlidingMenu")
				return new JavaSlidingMenu((Context)args[0]);
			return new JavaObject();
		}

		/// <summary>Calls the managed method registered under the Java name, as Java calls a listener.</summary>
		public static void CallManaged(object target, string javaName, params object[] args)
		{
			if (target == null)
				return;
			var method = target.GetType().GetMethods()
				.FirstOrDefault(m => m.GetCustomAttribute<RegisterAttribute>()?.Name == javaName
					|| target.GetType().GetInterfaces().Any(i => i.GetMethod(m.Name)?.GetCustomAttribute<RegisterAttribute>()?.Name == javaName));
			if (method != null)
				method.Invoke(target, args);
		}
	}

	internal class JavaObject : IJavaInstance
	{
		public object Call(string name, string signature, object[] args)
		{
			return null;
		}
	}

	/// <summary>com.pribevo.slidingmenu.lib.SlidingMenu.</summary>
	public class JavaSlidingMenu : IJavaInstance, Java.Lang.IManagedPeer
	{
		private readonly Context m_Context;

		public Java.Lang.Object Peer { get; set; }
		public int Mode { get; private set; }
		public int TouchModeAbove { get; private set; }
		public int BehindOffset { get; private set; }
		public int ShadowWidth { get; private set; }
		public float FadeDegree { get; private set; }
		public View Menu { get; private set; }
		public View SecondaryMenu { get; private set; }
		public bool IsMenuShowing { get; private set; }
		public bool IsSecondaryMenuShowing { get; private set; }
		private object m_OpenedListener;
		private object m_ClosedListener;

		public JavaSlidingMenu(Context context)
		{
			m_Context = context;
		}

		private View Inflate(int layout)
		{
			var view = m_Context.LayoutInflater.Inflate(layout, null);
			((ViewGroup)Peer).AddView(view);
			return view;
		}

		private void Show(bool menu, bool secondary)
		{
			var wasOpen = IsMenuShowing || IsSecondaryMenuShowing;
			IsMenuShowing = menu;
			IsSecondaryMenuShowing = secondary;
			if (menu || secondary)
				JavaSide.CallManaged(m_OpenedListener, "onOpened");
			else if (wasOpen)
				JavaSide.CallManaged(m_ClosedListener, "onClosed");
		}

		public object Call(string name, string signature, object[] args)
		{
			switch (name)
			{
				case "setMode": Mode = (int)args[0]; break;
				case "getMode": return Mode;
				case "setTouchModeAbove": TouchModeAbove = (int)args[0]; break;
				case "getTouchModeAbove": return TouchModeAbove;
				case "setShadowWidthRes": ShadowWidth = m_Context.Resources.GetDimensionPixelSize((int)args[0]); break;
				// Loads the drawable and keeps nothing, so no shadow is drawn, unlike the library.
				case "setShadowDrawable": m_Context.Resources.GetDrawable((int)args[0]); break;
				case "setFadeDegree": FadeDegree = (float)args[0]; break;
				// Only adds this view to the decor view and ignores the slide style; the library
				// also moves the activity's content into the sliding menu.
				case "attachToActivity": ((ViewGroup)((Android.App.Activity)args[0]).Window.DecorView).AddView((View)Peer); break;
				case "setMenu": Menu = Inflate((int)args[0]); break;
				case "getMenu": return Menu;
				case "setSecondaryMenu": SecondaryMenu = Inflate((int)args[0]); break;
				case "getSecondaryMenu": return SecondaryMenu;
				case "setBehindOffset": BehindOffset = (int)args[0]; break;
				case "setBehindOffsetRes": BehindOffset = m_Context.Resources.GetDimensionPixelSize((int)args[0]); break;
				case "getBehindOffset": return BehindOffset;
				case "isMenuShowing": return IsMenuShowing;
				case "isSecondaryMenuShowing": return IsSecondaryMenuShowing;
				// The menu switches at once and the listener runs right away, even when the menu
				// was already open; the library animates and calls its listeners when the slide
				// ends.
				case "showMenu": Show(true, false); break;
				case "showSecondaryMenu": Show(false, true); break;
				case "showContent": Show(false, false); break;
				case "setOnOpenedListener": m_OpenedListener = args[0]; break;
				case "setOnClosedListener": m_ClosedListener = args[0]; break;
			}
			return null;
		}
	}
}
