/*
 * Starts a slow endless-looking spin on the logo image, pivoting about the centre of the logo as
 * it is drawn.
 */
using Android.Content;
using Android.Graphics;
using Android.Views.Animations;
using Android.Widget;

using Galratec.AndroidApp;

namespace Galratec.AndroidApp
{
    static class ViewExtensions
    {
        public static void InitAndStartLogoRotation(this ImageView imageLogo, Context context)
        {
           var logo = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.logo);
            int logoDisplayHeight = ScreenMetricsHelper.ConvertDPToPixels(context, 38);
            // The pivot is the middle of the logo as shown, scaled to its display height.
            var centerX = logo.Width * logoDisplayHeight / logo.Height / 2;
            var centerY = logoDisplayHeight / 2;

            // Going from 0 to -360 degrees turns the logo counter-clockwise once per cycle.
            var anim = new RotateAnimation(0f, -360f, centerX, centerY);
            anim.Duration = 5000;
            // 1000 repeats means 1001 turns of 5 seconds each, about 83 minutes in all.
            anim.RepeatCount = 1000;
            anim.Interpolator = new LinearInterpolator();
            imageLogo.StartAnimation(anim);
        }

    }
}
