/*
 * Image view whose picture and tint are driven by bindable properties: Drawable_Resource loads a
 * drawable by resource id, while FilterSelected and FilterGroup each set or remove a multiply
 * color filter.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cynevio.Android.Controls
{
	public class MvxImageView_ResIcon : MvxImageView
	{
		public MvxImageView_ResIcon(Context context) : base(context) {}
		public MvxImageView_ResIcon(Context context, IAttributeSet attrs) : base(context, attrs) {}

		int m_Drawable_Resource;
		public int Drawable_Resource { 
			get { return m_Drawable_Resource; } 
			set {
				m_Drawable_Resource = value;

				// Resource id 0 clears the image instead of looking up a resource.
				if (m_Drawable_Resource != 0)
					this.SetImageDrawable(Context.Resources.GetDrawable(m_Drawable_Resource));
				else
					this.SetImageDrawable(null);
			} 
		}

		bool m_FilterSelected;
		public bool FilterSelected { 
			get { return m_FilterSelected; } 
			set {
				m_FilterSelected = value;

				if (m_FilterSelected)
					SetColorFilter(Color.ParseColor("#EE1C25"), PorterDuff.Mode.Multiply);
				else
					SetColorFilter(null);
			} 
		}

		bool m_FilterGroup;
		public bool FilterGroup { 
			get { return m_FilterGroup; } 
			set {
				m_FilterGroup = value;

				// Both filter properties share one color filter, so the last one set wins, and
				// setting either to false clears the tint even if the other is still true.
				if (m_FilterGroup)
					SetColorFilter(Color.ParseColor("#999999"), PorterDuff.Mode.Multiply);
				else
					SetColorFilter(null);
			} 
		}
	}
}
