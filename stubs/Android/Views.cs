// Stand-in for the Android platform: views, widgets, the web view, graphics and the layout and
// menu inflaters. The inflaters read the app's own resource files and create the views they name;
// nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text.Util;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;

namespace Android.Graphics
{
	/// <summary>
	/// Imitates the Android view classes closely enough to drive an app without a screen. Views
	/// form trees through ViewGroup and are searched with Find. LayoutInflater and MenuInflater
	/// turn the app's XML resources into those trees and menu items, naming ids through
	/// Resources.Reference. Taps, video and toasts are recorded through Phone, and finishing
	/// callbacks are posted to Phone's main loop instead of being drawn or timed.
	/// </summary>
	public struct Color
	{
		public int Argb;

		public Color(byte r, byte g, byte b)
		{
			Argb = unchecked((int)0xFF000000) | r << 16 | g << 8 | b;
		}

		public override string ToString()
		{
			return "#" + (Argb & 0xFFFFFF).ToString("X6");
		}

		/// <summary>
		/// Six hex digits leave alpha at zero here, where Android makes the colour opaque. Colour
		/// names that Android accepts throw FormatException here.
		/// </summary>
		public static Color ParseColor(string text)
		{
			return new Color { Argb = Convert.ToInt32(text.TrimStart('#'), 16) };
		}
	}

	public class ColorFilter : Java.Lang.Object
	{
	}

	public static class PorterDuff
	{
		public enum Mode
		{
			Multiply
		}
	}

	public class Point
	{
		public int X;
		public int Y;
	}

	public class Rect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}

	public class Matrix : Java.Lang.Object
	{
		public float Scale { get; private set; }

		/// <summary>
		/// sy is ignored and only sx is kept, unlike Android, which scales each axis by its own
		/// factor.
		/// </summary>
		public void SetScale(float sx, float sy)
		{
			Scale = sx;
		}
	}

	public class Bitmap : Java.Lang.Object
	{
		public enum Config
		{
			Rgb565
		}

		public int Width { get; private set; }
		public int Height { get; private set; }

		public static Bitmap CreateBitmap(int width, int height, Config config)
		{
			if (width <= 0 || height <= 0)
				throw new ArgumentException("width and height must be > 0");
			return new Bitmap { Width = width, Height = height };
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap) { }
		public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
	}

	public class Paint : Java.Lang.Object
	{
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public string Name { get; set; }
		public int IntrinsicWidth { get; set; }
		public int IntrinsicHeight { get; set; }

		public Drawable()
		{
			IntrinsicWidth = IntrinsicHeight = 1;
		}
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap bitmap)
		{
			IntrinsicWidth = bitmap.Width;
			IntrinsicHeight = bitmap.Height;
		}
	}
}

namespace Android.Views.Animations
{
	public interface IInterpolator : IJavaObject
	{
	}

	public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
	}

	/// <summary>Ends at once, on the main loop.</summary>
	public abstract class Animation : Java.Lang.Object
	{
		public class AnimationEndEventArgs : EventArgs
		{
		}

		public long Duration { get; set; }
		public IInterpolator Interpolator { get; set; }
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		internal void Run()
		{
			Phone.Post(() =>
			{
				var handler = AnimationEnd;
				if (handler != null)
					handler(this, new AnimationEndEventArgs());
			});
		}
	}

	public class TranslateAnimation : Animation
	{
		public TranslateAnimation(float fromX, float toX, float fromY, float toY) { }
	}
}

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum Keycode
	{
		Back = 4,
		Menu = 82
	}

	[Flags]
	public enum GravityFlags
	{
		CenterVertical = 16
	}

	public class KeyEvent : Java.Lang.Object
	{
		public Keycode KeyCode { get; private set; }

		public KeyEvent(Keycode keyCode)
		{
			KeyCode = keyCode;
		}
	}

	public class View : Java.Lang.Object
	{
		public static class MeasureSpec
		{
			/// <summary>
			/// Gives the spec back unchanged, where Android strips the mode bits, so a spec here is
			/// a plain size.
			/// </summary>
			public static int GetSize(int measureSpec)
			{
				return measureSpec;
			}
		}

		public Context Context { get; private set; }
		public int Id { get; set; }
		public ViewGroup Parent { get; internal set; }
		public ViewStates Visibility { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public int PaddingLeft { get; set; }
		public int PaddingRight { get; set; }
		public int PaddingTop { get; set; }
		public int PaddingBottom { get; set; }
		public bool DrawingCacheEnabled { get; set; }
		public Drawable Background { get; private set; }
		public Color? BackgroundColor { get; private set; }
		public event EventHandler Click;

		/// <summary>
		/// A new view takes the full display size at once, where an Android view stays 0 by 0 until
		/// it is laid out.
		/// </summary>
		public View(Context context)
		{
			Context = context;
			Width = context.Resources.DisplayMetrics.WidthPixels;
			Height = context.Resources.DisplayMetrics.HeightPixels;
		}

		public View(Context context, IAttributeSet attrs) : this(context) { }

		protected View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
			Width = Phone.Application.Resources.DisplayMetrics.WidthPixels;
			Height = Phone.Application.Resources.DisplayMetrics.HeightPixels;
		}

		/// <summary>A tap.</summary>
		public virtual bool PerformClick()
		{
			var handler = Click;
			if (handler != null)
				handler(this, EventArgs.Empty);
			return handler != null;
		}

		public T FindViewById<T>(int id) where T : View
		{
			return Find(v => v.Id == id) as T;
		}

		public virtual View Find(Func<View, bool> match)
		{
			return match(this) ? this : null;
		}

		public void SetBackgroundDrawable(Drawable drawable)
		{
			Background = drawable;
		}

		public void SetBackgroundColor(Color color)
		{
			BackgroundColor = color;
		}

		public void StartAnimation(Animation animation)
		{
			animation.Run();
		}

		public void Invalidate() { }
		public void BuildDrawingCache() { }
		public void Draw(Canvas canvas) { }

		public void Layout(int l, int t, int r, int b)
		{
			SetFrame(l, t, r, b);
		}

		protected virtual bool SetFrame(int l, int t, int r, int b)
		{
			Width = r - l;
			Height = b - t;
			return true;
		}

		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension(widthMeasureSpec, heightMeasureSpec);
		}

		/// <summary>
		/// Empty, so measuring never changes Width or Height here; Android stores the measured
		/// size.
		/// </summary>
		protected void SetMeasuredDimension(int width, int height) { }

		/// <summary>
		/// Only Top is set, to 0, and the rect's other sides keep what the caller passed; Android
		/// fills the whole visible frame.
		/// </summary>
		public void GetWindowVisibleDisplayFrame(Rect rect)
		{
			rect.Top = 0;
		}
	}

	public class ViewGroup : View
	{
		public class LayoutParams : Java.Lang.Object
		{
			public int Width;
			public int Height;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}
		}

		public class MarginLayoutParams : LayoutParams
		{
			public int LeftMargin, TopMargin, RightMargin, BottomMargin;

			public MarginLayoutParams(int width, int height) : base(width, height) { }

			public MarginLayoutParams(LayoutParams source) : base(source == null ? -2 : source.Width, source == null ? -2 : source.Height) { }

			public void SetMargins(int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}

		private readonly List<View> m_Children = new List<View>();

		public ViewGroup(Context context) : base(context) { }
		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected ViewGroup(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

		public int ChildCount
		{
			get { return m_Children.Count; }
		}

		public View GetChildAt(int index)
		{
			return m_Children[index];
		}

		public void AddView(View child)
		{
			AddView(child, m_Children.Count);
		}

		/// <summary>
		/// There is no check for an existing parent, unlike Android, which throws
		/// IllegalStateException. A child added to a second group stays in the first group's list
		/// too.
		/// </summary>
		public void AddView(View child, int index)
		{
			child.Parent = this;
			m_Children.Insert(index, child);
		}

		public void RemoveView(View child)
		{
			m_Children.Remove(child);
			child.Parent = null;
		}

		public override View Find(Func<View, bool> match)
		{
			return base.Find(match) ?? m_Children.Select(c => c.Find(match)).FirstOrDefault(v => v != null);
		}
	}

	public class Window : Java.Lang.Object
	{
		public View DecorView { get; private set; }

		public Window(Context context)
		{
			DecorView = new Android.Widget.FrameLayout(context);
		}
	}

	public class Display : Java.Lang.Object
	{
		public int Width { get { return Phone.Application.Resources.DisplayMetrics.WidthPixels; } }
		public int Height { get { return Phone.Application.Resources.DisplayMetrics.HeightPixels; } }
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	internal class WindowManager : IWindowManager
	{
		public Display DefaultDisplay { get { return new Display(); } }
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		bool IsVisible { get; }
		View ActionView { get; }
		IMenuItem SetVisible(bool visible);
		IMenuItem SetActionView(int resId);
		IMenuItem SetActionView(View view);
	}

	public interface IMenu
	{
		IMenuItem FindItem(int id);
		IList<IMenuItem> Items { get; }
	}

	internal class MenuItem : IMenuItem
	{
		public int ItemId { get; set; }
		public bool IsVisible { get; set; }
		public View ActionView { get; private set; }
		public Context Context { get; set; }

		public IMenuItem SetVisible(bool visible)
		{
			IsVisible = visible;
			return this;
		}

		public IMenuItem SetActionView(int resId)
		{
			return SetActionView(Context.LayoutInflater.Inflate(resId, null));
		}

		public IMenuItem SetActionView(View view)
		{
			ActionView = view;
			return this;
		}
	}

	internal class Menu : IMenu
	{
		public IList<IMenuItem> Items { get; private set; }

		public Menu()
		{
			Items = new List<IMenuItem>();
		}

		public IMenuItem FindItem(int id)
		{
			return Items.FirstOrDefault(i => i.ItemId == id);
		}
	}

	/// <summary>Reads the app's menu resource: one item per &lt;item android:id&gt;.</summary>
	public class MenuInflater : Java.Lang.Object
	{
		private readonly Context m_Context;

		public MenuInflater(Context context)
		{
			m_Context = context;
		}

		public void Inflate(int menuRes, IMenu menu)
		{
			foreach (var item in m_Context.Resources.Xml("menu", menuRes).Root.Elements("item"))
			{
				var id = (string)item.Attribute(LayoutInflater.Android + "id");
				menu.Items.Add(new MenuItem { ItemId = Resources.Reference(id), IsVisible = true, Context = m_Context });
			}
		}
	}

	/// <summary>
	/// Creates the views that a layout names, with their ids and texts. A Factory, where set,
	/// is asked first for each view.
	/// </summary>
	public class LayoutInflater : Java.Lang.Object
	{
		public static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

		public interface IFactory
		{
			View OnCreateView(string name, Context context, IAttributeSet attrs);
		}

		private class Attributes : IAttributeSet
		{
			private readonly XElement m_Element;

			public Attributes(XElement element)
			{
				m_Element = element;
			}

			public string GetAttributeValue(string namespaceUri, string name)
			{
				return (string)m_Element.Attribute(XName.Get(name, namespaceUri ?? ""));
			}

			public int GetAttributeResourceValue(string namespaceUri, string attribute, int defaultValue)
			{
				var reference = GetAttributeValue(namespaceUri, attribute);
				return reference == null ? defaultValue : Resources.Reference(reference);
			}
		}

		public Context Context { get; private set; }
		public IFactory Factory { get; set; }

		public LayoutInflater(Context context)
		{
			Context = context;
		}

		public static LayoutInflater From(Context context)
		{
			return context.LayoutInflater;
		}

		/// <summary>
		/// Returns the inflated view even when root is given, unlike Android, which attaches it and
		/// returns root.
		/// </summary>
		public View Inflate(int resource, ViewGroup root)
		{
			var view = Create(Context.Resources.Xml("layout", resource).Root);
			if (root != null)
				root.AddView(view);
			return view;
		}

		/// <summary>
		/// Only id, text, src and autoLink="web" are applied from a layout; sizes, margins and
		/// every other attribute are ignored.
		/// </summary>
		private View Create(XElement element)
		{
			var attrs = new Attributes(element);
			var name = element.Name.LocalName;
			var view = (Factory == null ? null : Factory.OnCreateView(name, Context, attrs)) ?? CreateView(name, null, attrs);
			var id = attrs.GetAttributeValue(Android.NamespaceName, "id");
			if (id != null)
				view.Id = Resources.Reference(id);
			var text = attrs.GetAttributeValue(Android.NamespaceName, "text");
			if (text != null && view is Android.Widget.TextView)
				((Android.Widget.TextView)view).Text = text;
			var src = attrs.GetAttributeValue(Android.NamespaceName, "src");
			if (src != null && view is Android.Widget.ImageView)
				((Android.Widget.ImageView)view).SetImageDrawable(Context.Resources.GetDrawable(Resources.Reference(src)));
			if (attrs.GetAttributeValue(Android.NamespaceName, "autoLink") == "web" && view is Android.Widget.TextView)
				((Android.Widget.TextView)view).AutoLinkMask = MatchOptions.WebUrls;
			foreach (var child in element.Elements())
				((ViewGroup)view).AddView(Create(child));
			return view;
		}

		/// <summary>A view by its layout name: a platform widget, or a class by its full name.</summary>
		public View CreateView(string name, string prefix, IAttributeSet attrs)
		{
			var type = name.Contains(".")
				? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
					.FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase))
				: new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }
					.Select(p => typeof(View).Assembly.GetType(p + name)).FirstOrDefault(t => t != null);
			if (type == null)
				throw new InflateException("Binary XML file: Error inflating class " + name);
			return (View)Activator.CreateInstance(type, Context, attrs);
		}
	}

	public class InflateException : Exception
	{
		public InflateException(string message) : base(message) { }
	}
}

namespace Android.Text.Util
{
	[Flags]
	public enum MatchOptions
	{
		WebUrls = 1
	}
}

namespace Android.Widget
{
	public enum ToastLength
	{
		Short,
		Long
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class LinearLayout : ViewGroup
	{
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
		}

		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }
		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected RelativeLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	public class TextView : View
	{
		public TextView(Context context) : base(context) { }
		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public string Text { get; set; }
		public MatchOptions AutoLinkMask { get; set; }
		public Color? TextColor { get; private set; }

		public void SetTextColor(Color color)
		{
			TextColor = color;
		}

		/// <summary>A tap on a text that links web addresses opens its address in the browser.</summary>
		public override bool PerformClick()
		{
			var link = System.Text.RegularExpressions.Regex.Match(Text ?? "", @"https?://\S+");
			if ((AutoLinkMask & MatchOptions.WebUrls) == 0 || !link.Success)
				return base.PerformClick();
			Phone.Record("webpage", link.Value, link.Value);
			return true;
		}
	}

	public class Button : TextView
	{
		public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class CompoundButton : Button
	{
		public class CheckedChangeEventArgs : EventArgs
		{
			public bool IsChecked { get; set; }
		}

		private bool m_Checked;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public bool Checked
		{
			get { return m_Checked; }
			set
			{
				if (m_Checked == value)
					return;
				m_Checked = value;
				var handler = CheckedChange;
				if (handler != null)
					handler(this, new CheckedChangeEventArgs { IsChecked = value });
			}
		}

		public override bool PerformClick()
		{
			Checked = !Checked;
			return base.PerformClick();
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ImageView : View
	{
		public sealed class ScaleType
		{
			public static readonly ScaleType Matrix = new ScaleType();
		}

		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public Drawable Drawable { get; private set; }
		public Matrix ImageMatrix { get; set; }
		public ColorFilter ColorFilter { get; private set; }
		public Color? FilterColor { get; private set; }

		/// <summary>
		/// The scale type is ignored, and each call replaces ImageMatrix with a new Matrix.
		/// </summary>
		public void SetScaleType(ScaleType scaleType)
		{
			ImageMatrix = new Matrix();
		}

		public virtual void SetImageDrawable(Drawable drawable)
		{
			Drawable = drawable;
		}

		public void SetImageBitmap(Bitmap bitmap)
		{
			SetImageDrawable(new BitmapDrawable(bitmap));
		}

		public void SetColorFilter(ColorFilter filter)
		{
			ColorFilter = filter;
			FilterColor = null;
		}

		/// <summary>
		/// The mode is ignored, and an earlier ColorFilter is kept; only FilterColor takes the
		/// colour.
		/// </summary>
		public void SetColorFilter(Color color, PorterDuff.Mode mode)
		{
			FilterColor = color;
		}
	}

	public enum ScrollState
	{
		Idle,
		TouchScroll,
		Fling
	}

	public class AdapterView : ViewGroup
	{
		public class ItemClickEventArgs : EventArgs
		{
			public int Position { get; set; }
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		/// <summary>A tap on the item at that position.</summary>
		public void PerformItemClick(int position)
		{
			var handler = ItemClick;
			if (handler != null)
				handler(this, new ItemClickEventArgs { Position = position });
		}
	}

	public class AbsListView : AdapterView
	{
		public interface IOnScrollListener
		{
			void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
		}

		private IOnScrollListener m_ScrollListener;

		public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public void SetOnScrollListener(IOnScrollListener listener)
		{
			m_ScrollListener = listener;
		}

		public int FirstVisiblePosition { get; private set; }

		/// <summary>Scrolls so that the item at position is the first one shown; a negative one is ignored.</summary>
		public void SetSelection(int position)
		{
			if (position < 0)
				return;
			FirstVisiblePosition = position;
			if (m_ScrollListener != null)
				m_ScrollListener.OnScroll(this, position, 5, ChildCount);
			RequestLayout();
		}

		/// <summary>The list lays out its rows on the main loop, after what asked for it.</summary>
		public void RequestLayout()
		{
			Phone.Post(LayoutChildren);
		}

		protected virtual void LayoutChildren() { }
	}

	public class ListView : AbsListView
	{
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class VideoView : View
	{
		public event EventHandler Completion;

		public VideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public Android.Net.Uri VideoUri { get; private set; }

		public void SetVideoURI(Android.Net.Uri uri)
		{
			VideoUri = uri;
		}

		/// <summary>Plays the video; it ends on the main loop.</summary>
		public void Start()
		{
			Phone.Record("video", VideoUri.ToString());
			Phone.Post(() =>
			{
				var handler = Completion;
				if (handler != null)
					handler(this, EventArgs.Empty);
			});
		}
	}

	public class Toast : Java.Lang.Object
	{
		private string m_Text;

		public Toast(Context context) { }

		public ToastLength Duration { get; set; }
		public View View { get; set; }

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast(context) { m_Text = text, Duration = duration };
		}

		/// <summary>
		/// Gravity and offsets are ignored.
		/// </summary>
		public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }

		/// <summary>
		/// Nothing is shown on screen. Show records the text given to MakeText, else the text of
		/// the first TextView under View, else an empty string.
		/// </summary>
		public void Show()
		{
			var text = m_Text;
			if (text == null && View != null)
			{
				var textView = (TextView)View.Find(v => v is TextView);
				text = textView == null ? "" : textView.Text;
			}
			Phone.Record("toast", text, this);
		}
	}
}

namespace Android.Webkit
{
	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
	}

	public class WebChromeClient : Java.Lang.Object
	{
	}

	/// <summary>Keeps what it was given to show.</summary>
	public class WebView : Android.Widget.FrameLayout
	{
		public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Settings = new WebSettings();
		}

		public WebSettings Settings { get; private set; }
		public string Url { get; private set; }
		public string Data { get; private set; }

		/// <summary>
		/// mimeType and encoding are ignored, and Url is not cleared, so a reader that prefers Url
		/// keeps an earlier LoadUrl.
		/// </summary>
		public void LoadData(string data, string mimeType, string encoding)
		{
			Data = data;
		}

		public void LoadUrl(string url)
		{
			Url = url;
		}

		/// <summary>
		/// Scale and clients are ignored, so no WebViewClient or WebChromeClient callback is ever
		/// made.
		/// </summary>
		public void SetInitialScale(int scale) { }
		public void SetWebViewClient(WebViewClient client) { }
		public void SetWebChromeClient(WebChromeClient client) { }
	}
}
