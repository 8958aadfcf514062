/*
 * Draws the view's bitmap as a rectangle with 20 px rounded corners, after CropAroundCenter crops
 * it to the measured size. OnMeasure stores the size that OnDraw crops to. Each draw makes a new
 * cropped bitmap and recycles the one from the draw before.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Galratec.Core.Helpers;

namespace Galratec.AndroidApp
{
    public class RoundedImageView : ImageView
    {
        int viewWidth;
        int viewHeight;

        /// <summary>
        /// Last bitmap read from a BitmapDrawable; it is kept when the drawable is of another type.
        /// </summary>
        Bitmap image;
        /// <summary>
        /// Crop from the previous draw, owned by this view and recycled at the next draw to free
        /// its pixel memory.
        /// </summary>
        Bitmap previousCroppedImage;
        Paint paint;
        BitmapShader shader;

        public RoundedImageView(Context context) : base(context) { Setup(); }
        public RoundedImageView(Context context, IAttributeSet attrs) : base(context, attrs) { Setup(); }
        public RoundedImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Setup(); }

        void Setup()
        {
            paint = new Paint { AntiAlias = true };
            Invalidate();
        }

        void LoadBitmap ()
        {
            var bitmapDrawable = Drawable as BitmapDrawable;

            if (bitmapDrawable != null) {
                image = bitmapDrawable.Bitmap;
            }
        }

        protected override void OnDraw (Canvas canvas)
        {
            try
            {
                LoadBitmap();

                // init shader
                if (image == null) {
                    return;
                }

                if (previousCroppedImage != null) {
                    previousCroppedImage.Recycle();
                }

                // A new crop is made on every draw, so a change in size or image is picked up
                // without extra bookkeeping.
                previousCroppedImage = image.CropAroundCenter(viewWidth, viewHeight);

                shader = new BitmapShader (previousCroppedImage, Shader.TileMode.Clamp, Shader.TileMode.Clamp);
                paint.SetShader (shader);

                // The two 20s are the x and y corner radii in pixels, fixed regardless of screen
                // density.
                canvas.DrawRoundRect(new RectF(0, 0, viewWidth, viewHeight), 20, 20, paint);
            }
            catch (System.Exception e)
            {
                ErrorHelper.LogException(e);
            }
        }

        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            viewWidth = MeasureWidth(widthMeasureSpec);
            viewHeight = MeasureHeight(heightMeasureSpec);
			
            SetMeasuredDimension(viewWidth, viewHeight);            
        }

        /// <summary>
        /// Example: an AtMost spec of 300 px gives 300, while an Unspecified spec returns the last
        /// width, which is 0 before the first measure.
        /// </summary>
        int MeasureWidth(int measureSpec)
        {
            MeasureSpecMode specMode = MeasureSpec.GetMode(measureSpec);
            var specSize = MeasureSpec.GetSize(measureSpec);

            // An exact or at-most size is taken as it is offered; only an unspecified one reuses
            // the previous width.
            return specMode != MeasureSpecMode.Unspecified ? specSize : viewWidth;
        }

        int MeasureHeight(int measureSpecHeight)
        {
            var specMode = MeasureSpec.GetMode(measureSpecHeight);
            var specSize = MeasureSpec.GetSize(measureSpecHeight);

            return specMode != MeasureSpecMode.Unspecified ? specSize : viewHeight;
        }
    }
}
