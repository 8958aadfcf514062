/*
 * Extension that sets an ImageButton's enabled and clickable flags together from one value.
 */
using Android.Widget;

namespace Galratec.AndroidApp
{
    internal static class ImageButtonExtensions
    {
        public static void SetEnabledAndClickable(this ImageButton button, bool isEnabledClickable)
        {
            button.Enabled = isEnabledClickable;
            button.Clickable = isEnabledClickable;
        }
    }
}
