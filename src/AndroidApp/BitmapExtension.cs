using System;
using Android.Graphics;

namespace Galratec.AndroidApp
{
	public static class BitmapExtension {
		/// <summary>
		/// Using the requested dimensions, looks at the center of the provided bitmap(b) and crops using
		/// the minimum dimension to produce the requested dimension image.  
		/// </summary>
		public static Bitmap CropAroundCenter(this Bitmap b, int width, int height) {
			var sourceWidth = b.Width;
			var sourceHeight = b.Height;

			// Source pixels per output pixel along each axis; the smaller scale makes the largest
			// box of the requested aspect ratio that still fits inside the source.
			var xScale = (float) sourceWidth / width;
			var yScale = (float) sourceHeight / height;
			var scale = Math.Min (xScale, yScale);

			var scaledWidth = width * scale;
			var scaledHeight = height * scale;
			// Centres the box, e.g. a 1000x600 source cropped to 300x300 gives scale 2, a 600x600
			// box, left 200 and top 0.
			var left = (sourceWidth - scaledWidth) / 2;
			var top = (sourceHeight - scaledHeight) / 2;

			RectF sourceRect = new RectF (left, top, left + scaledWidth, top + scaledHeight);
			var matrix = new Matrix ();
			// Fill maps the box exactly onto the requested size, so the result is width x height
			// up to rounding of the cast coordinates.
			matrix.SetRectToRect (sourceRect, new RectF (0f, 0f, (float)width, (float)height), Matrix.ScaleToFit.Fill);

			return Bitmap.CreateBitmap (b, (int) left, (int) top, (int) scaledWidth, (int) scaledHeight, matrix, false);
		}
	}
}
