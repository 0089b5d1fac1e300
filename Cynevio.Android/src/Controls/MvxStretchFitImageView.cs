/*
 * Image view that fills its given width and takes its height from the image's aspect ratio.
 * OnMeasure sizes the view from the drawable's intrinsic size, and SetFrame scales the image
 * matrix by width alone so it matches that height. Cache holds a bitmap that LoadFromCache can
 * show on request.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.MvvmCross.Binding.Droid.Views;

using Java.Lang;

namespace Cynevio.Android.Controls
{
	public class MvxStretchFitImageView : MvxImageView
	{
		public MvxStretchFitImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			SetScaleType(ScaleType.Matrix);
		}
        public Bitmap Cache { get; set; }
		/// <summary>
		/// Does nothing while Cache is null; otherwise shows the cached bitmap both as the image
		/// and as the view's background.
		/// </summary>
		public void LoadFromCache() {
            if(Cache != null) {
                this.SetImageBitmap(Cache);
                this.Invalidate();
                this.SetBackgroundDrawable(new global::Android.Graphics.Drawables.BitmapDrawable(Cache));
            }
        }

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			if (Drawable != null)
			{
				int width = View.MeasureSpec.GetSize(widthMeasureSpec);
				// Height follows the image ratio, rounded up: width 300 with a 400x200 drawable
				// gives 300 * 200 / 400 = 150.
				int height = (int)Math.Ceil((float)width * (float)Drawable.IntrinsicHeight / Drawable.IntrinsicWidth);
				SetMeasuredDimension(width, height);
			}
			else
				base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
		}
		protected override bool SetFrame(int l, int t, int r, int b)
		{
			// Until an image is bound there is nothing to scale.
			if (Drawable == null)
				return base.SetFrame(l, t, r, b);
			Matrix matrix = ImageMatrix;

			// The new frame's width: Width still holds the old frame until base.SetFrame runs.
			int boundMinusPadding = r - l - PaddingLeft - PaddingRight;
			// Despite its name this holds the drawable's intrinsic width, so the scale maps image
			// width to frame width: 300 / 400 = 0.75, which scales a 200-high image to the 150
			// that OnMeasure gave.
			int heightFromRatio = Drawable.IntrinsicWidth;
			float scaleFactor = (float)boundMinusPadding / (float)heightFromRatio;
			matrix.SetScale(scaleFactor, scaleFactor);
			ImageMatrix = matrix;

			return base.SetFrame(l, t, r, b);
		}
	}
}
