/*
 * Draws the view's bitmap as a disc. On each draw it copies the bitmap and scales it so its
 * shorter side matches the view width. It then masks the result with a circle inside a square
 * bitmap as wide as the view.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace Galratec.AndroidApp
{
	class SimpleRoundedImageView : ImageView
	{
		public SimpleRoundedImageView (Context context) : base(context){}
		public SimpleRoundedImageView(Context context, IAttributeSet attrs) : base(context, attrs) {}
		public SimpleRoundedImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {}

		protected override void OnDraw (Canvas canvas)
		{
			// Skips drawing before layout, because the crop below needs a non-zero size, and
			// before an image is set.
			if (Width == 0 || Height == 0 || Drawable == null) 
			{
				return;
			}

			// The cast expects a BitmapDrawable; any other drawable type makes it throw
			// InvalidCastException.
			var source = ((Android.Graphics.Drawables.BitmapDrawable)Drawable).Bitmap;
			var bmp =  source.Copy (Bitmap.Config.Argb8888, true);

			Bitmap b = GetCroppedBitmap(bmp, Width);

			canvas.DrawBitmap (b, 0, 0, null);
		}

		/// <summary>
		/// radius is used as the side length of the square output. Example: a 200×100 bitmap with
		/// radius 50 has factor 2 and is scaled to 100×50; its top-left 50×50 part is then masked
		/// by a circle of radius 15 centered at 25.
		/// </summary>
		public static Bitmap GetCroppedBitmap(Bitmap bmp, int radius) {
			Bitmap sbmp;

			if(bmp.Width != radius || bmp.Height != radius)
			{
				float smallest = Math.Min(bmp.Width, bmp.Height);
				var factor = smallest / radius;

				sbmp = Bitmap.CreateScaledBitmap(bmp, (int) (bmp.Width / factor) , (int) (bmp.Height / factor), false);
			}
			else
			{
				sbmp = bmp;
			}

			Bitmap output = Bitmap.CreateBitmap(radius ,	 radius, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(output);

			Paint paint = new Paint();
			Android.Graphics.Rect rect =  new Android.Graphics.Rect(0, 0, radius, radius);

			var paintBg = new Paint ();
			paintBg.AntiAlias = true;
			paintBg.Color = Color.ParseColor ("#27AA81");

			paint.AntiAlias = true;
			paint.FilterBitmap = true;
			paint.Dither = true;

			canvas.DrawARGB(0, 0, 0, 0);

			paint.Color = Color.ParseColor ("#27AA81");
			paint.SetColorFilter (null);

			var circleCenter = radius / 2;

			// circleCenter is the x or y of the view's center
			// radius is the radius in pixels of the cirle to be drawn
			canvas.DrawCircle (circleCenter, circleCenter, radius / 2-10	, paintBg);
			canvas.DrawCircle (circleCenter, circleCenter, radius / 2 - 20, paint);

			// SrcIn keeps the bitmap only where the circles drawn above are opaque and discards
			// their color, so the larger circle, radius/2 − 10, sets the visible edge.
			paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
			canvas.DrawBitmap(sbmp, rect, rect, paint);

			return output;
		}
	}
}
