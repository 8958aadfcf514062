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
            var centerX = logo.Width / 2;
            var centerY = logo.Height / 2;

            int logoDisplayHeight = ScreenMetricsHelper.ConvertDPToPixels(context, 38);
            var anim = new RotateAnimation(0f, -360f, centerX, centerY);
            anim.Duration = 5000;
            anim.RepeatCount = 1000;
            anim.Interpolator = new LinearInterpolator();
            imageLogo.StartAnimation(anim);
        }

    }
}
