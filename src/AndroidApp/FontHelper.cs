/*
 * Provides Open Sans typefaces loaded from the application assets. Each one is created on first
 * access and cached in a static field, so later callers reuse it.
 */
using Android.App;
using Android.Graphics;

namespace Galratec.AndroidApp
{
    public static class FontHelper
    {
        static Typeface _openSansRegular;
        static Typeface _openSansItalic;
        static Typeface _openSansSemibold;

        /// <summary>
        /// Reads the asset through the application context, so no activity is needed to load it.
        /// EmailSignupActivity, for example, styles its caption with this font.
        /// </summary>
        public static Typeface OpenSansRegular
        {
            get
            {
                if (_openSansRegular == null)
                {
                    _openSansRegular = Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Regular.ttf");
                }

                return _openSansRegular;
            }
        }

        public static Typeface OpenSansItalic
        {
            get
            {
                if (_openSansItalic == null)
                {
                    _openSansItalic = Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Italic.ttf");
                }

                return _openSansItalic;
            }
        }

        public static Typeface OpenSansSemibold
        {
            get
            {
                if (_openSansSemibold == null)
                {
                    _openSansSemibold = Typeface.CreateFromAsset(Application.Context.Assets, "OpenSans-Semibold.ttf");
                }

                return _openSansSemibold;
            }
        }
    }
}
