using Android.Content;
using Android.Util;
using Android.Webkit;
using System;
using System.Net;

namespace Cynevio.Android.Controls
{
	public class BindableWebView : WebView
	{
		public event EventHandler HtmlContentChanged;
		string _html;
		string _source;	

		public BindableWebView(Context context, IAttributeSet attrs) : base(context, attrs) {}

		public string Html
		{
			get { return _html; }
			set
			{
				// Null or empty values are ignored, so the previous content stays loaded.
				if (string.IsNullOrEmpty(value)) { return; }

				_html = value;
				
				// Encoding then restoring the angle brackets, double and single quotes and ampersands
				// keeps tags and their quoted attributes intact. Because &amp; is restored before
				// &nbsp;, a literal &nbsp; in the input ends up as a space.
				var markup = WebUtility.HtmlEncode(_html).Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&#39;", "'").Replace("&amp;", "&").Replace("&nbsp;", " ");
				var toLoad = "<html><body style=\"text-align:justify\">" + markup + "</body></Html>";
				LoadData(toLoad, "text/html", "utf-8");
				UpdatedHtmlContent();
			}
		}

		public string Source
		{
			get { return _source; }
			set
			{
                if (string.IsNullOrEmpty(value)) { return; }

                _source = value;
                SetInitialScale(100);
		        // A plain WebViewClient keeps followed links inside this view instead of handing
		        // them to a browser.
		        SetWebViewClient(new WebViewClient());
		        SetWebChromeClient(new WebChromeClient());
		        var webSettings = Settings;
		        webSettings.JavaScriptEnabled = true;
		        webSettings.BuiltInZoomControls = true;
                LoadUrl(_source);
				UpdatedHtmlContent();
			}
		}

		void UpdatedHtmlContent()
		{
			var handler = HtmlContentChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
