using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;

namespace Galratec.AndroidApp
{
	public static class ScreenMetricsHelper
	{
		/// <summary>
		/// The scale is the display's logical Density, which is how Android defines dp.
		/// For example, 10 dp at density 2 gives 20 px.
		/// </summary>
		public static int ConvertDPToPixels(Context context, int dp)
		{
			return (int)Math.Round(dp * context.Resources.DisplayMetrics.Density);
		}

		public static Point GetScreenSize(Android.App.Activity activity)
		{
			Android.Graphics.Point size = new Android.Graphics.Point();
			var display = activity.WindowManager.DefaultDisplay;
			// The size excludes system decorations such as the navigation bar.
			display.GetSize(size);

			return size;
		}

		public static int GetActionBarHeight(Context context)
		{
			// The styled attributes are recycled once read. Without a theme value the result
			// is 0.
			var styledAttributes = context.Theme.ObtainStyledAttributes(new int[] { Android.Resource.Attribute.ActionBarSize });
			var actionBarHeight = styledAttributes.GetDimensionPixelSize(0, 0);
			styledAttributes.Recycle();

			return actionBarHeight;
		}

		public static int GetStatusBarHeight(Context context)
		{
			// The resource id comes from the platform's own "status_bar_height" dimen, looked up
			// by name.
			var resourceId = context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
			var height = context.Resources.GetDimensionPixelSize(resourceId);

			return height;
		}
	}
}
