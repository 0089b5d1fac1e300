using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using Cirrious.MvvmCross.Binding.Droid.Views;

namespace Cynevio.Android.Controls
{
	/// <summary>
	/// Fills the view like a centre crop but adds no translation. The image stays anchored
	/// top-left, and overflow is cut from the right or bottom.
	/// </summary>
	public class MvxImageViewTopCrop : MvxImageView
	{
		public MvxImageViewTopCrop(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			SetScaleType(ScaleType.Matrix);
		}

		protected override bool SetFrame(int l, int t, int r, int b)
		{
			// Until an image is bound there is nothing to scale.
			if (Drawable == null)
				return base.SetFrame(l, t, r, b);
			Matrix matrix = ImageMatrix;

			float scaleFactor;

			// The new frame's size: Width and Height still hold the old frame until
			// base.SetFrame runs.
			int viewWidth = r - l - PaddingLeft - PaddingRight;
			int viewHeight = b - t - PaddingTop - PaddingBottom;
			int drawableWidth = Drawable.IntrinsicWidth;
			int drawableHeight = Drawable.IntrinsicHeight;

			// Ratios are compared by cross-multiplying to avoid division. A 400×200 drawable in a
			// 300×300 view gives 120000 > 60000, so scale to height: 1.5.
			if (drawableWidth * viewHeight > drawableHeight * viewWidth) 
			{
				scaleFactor = (float)viewHeight / (float)drawableHeight;
			} else 
			{
				scaleFactor = (float)viewWidth / (float)drawableWidth;
			}

			matrix.SetScale(scaleFactor, scaleFactor);
			ImageMatrix = matrix;

			return base.SetFrame(l, t, r, b);
		}
	}
}
