/*
 * Static helpers for the menu screenshot: they render views into RGB565 bitmaps, join two bitmaps
 * side by side, wrap a bitmap in an ImageView of matching size, and measure the screen height
 * below the visible window frame. The two bitmap builders return null instead of throwing when the
 * bitmap cannot be created.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Java.Lang;

namespace Cynevio.Android.Utils
{
    class ViewHelper
    {
        /// <summary>
        /// A width or height of zero or less falls back to the view's current size. The result is
        /// null when Bitmap.CreateBitmap fails, for example when the resulting size is still zero.
        /// </summary>
        public static Bitmap GetBitmapFromView(View view, int width, int height)
        {
            int b_width;
            if (width <= 0)
                b_width = view.Width;
            else
                b_width = width;

            int b_height;
            if (height <= 0)
                b_height = view.Height;
            else
                b_height = height;

            view.DrawingCacheEnabled = true;
            view.BuildDrawingCache();
            Bitmap bitmap;
            try
            {
                bitmap = Bitmap.CreateBitmap(b_width, b_height, Bitmap.Config.Rgb565); //Rgb565
            }
            catch (OutOfMemoryError)            // Check for: OutOfMemoryError
            {
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
            Canvas canvas = new Canvas(bitmap);
            // The view is laid out at the bitmap's size before drawing, so its bounds become
            // b_width by b_height.
            view.Layout(0, 0, b_width, b_height);
            view.Draw(canvas);
            return bitmap;
        }

        public static Bitmap CombineBitmaps(Bitmap left, Bitmap right)
        {
            Bitmap bitmap;
            try
            {
                // The widths add and the taller height wins: a 200x800 bitmap and a 300x600 bitmap
                // give 500x800, with the right one drawn at x = 200. A null argument throws here,
                // and the catch below turns that into a null result.
                int width  = left.Width + right.Width;
                int height = System.Math.Max(left.Height, right.Height);

                bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Rgb565); //Rgb565
            }
            catch (OutOfMemoryError)            // Check for: OutOfMemoryError
            {
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }

            Canvas ca = new Canvas(bitmap);
            ca.DrawBitmap(left,  0.0f, 0.0f, null);
            ca.DrawBitmap(right, left.Width, 0.0f, null);
            return bitmap;
        }

        public static ImageView GetViewFromBitmap(Bitmap bm, Context ctx)
        {
            LinearLayout.LayoutParams ll = new LinearLayout.LayoutParams(bm.Width, bm.Height);
            ImageView v = new ImageView(ctx);
            v.SetImageBitmap(bm);
            v.LayoutParameters = ll;

            return v;
        }

        public static Point GetContentDimensions(Activity act)
        {
            Display display = act.WindowManager.DefaultDisplay;
            Point p = new Point();

            // Get screen size
            int width  = display.Width;
            int height = display.Height;

            // Get upper edge of content area (area not covered by title bar/actionbar)
            var rect = new Rect();
            act.Window.DecorView.GetWindowVisibleDisplayFrame(rect);
            // rect.Top is where the visible window frame starts. For a display 1920 pixels high
            // whose frame starts at 75, Y becomes 1845, while X is the full display width.
            p.Y = height - rect.Top;
            p.X = width;

            return p;
        }
    }
}
