/*
 * A TextView that loads a bundled font chosen by text style, sizes its text from the view height
 * and line count, and shifts its drawing so the text fills the view from top to bottom. Initialize
 * records the line spacing beyond the text size. OnSizeChanged uses that spacing to derive a pixel
 * text size, which the SetTextSize override applies with a new layout pass. OnDraw then draws the
 * layout shifted up by how far it overflows the measured height.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Widget;

namespace com.example.design
{
	/**
     * This is text view with customize font (font will be change), support fill out up-down view.
     * With optional value bind from xml "lines" you can reduce full space.
     * 
     * Limit:
     * Can't support set different font in a text.
     */

	public class TextViewFullHeight : TextView
	{
		/// <summary>
		/// Namespace used to read android: attributes from the XML attribute set.
		/// </summary>
		private static String ANDROID_SCHEMA = "http://schemas.android.com/apk/res/android";
		private static String DEFAULT_FONT_FAMILY = "OpenSans-Regular.ttf";
		private static String DEFAULT_FONT_BOLD_FAMILY = "OpenSans-Semibold.ttf";
		private static String DEFAULT_FONT_ITALIC_FAMILY = "OpenSans-Italic.ttf";

		/// <summary>
		/// Extra pixels per line beyond the text size, taken as LineHeight − TextSize at
		/// construction.
		/// </summary>
		private float mTextLineDefault;
		private double mRatioSize = 1;
		private int mLines = 1;

		/// <summary>
		/// Pixels subtracted from the derived text size and used in the draw shift.
		/// </summary>
		private int mOffsetFontPadding = 3;

		public TextViewFullHeight(Context context) : base(context)
		{
			Typeface tf = Typeface.CreateFromAsset(context.Assets, DEFAULT_FONT_FAMILY);
			SetTypeface(tf, TypefaceStyle.Normal);
			Initialize();
		}

		public TextViewFullHeight(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			String lines = attrs.GetAttributeValue(ANDROID_SCHEMA, "lines");
			String textStyle = attrs.GetAttributeValue(ANDROID_SCHEMA, "textStyle");
			// "0x0" or a missing attribute gives the regular font, "0x2" the italic one, and any
			// other value the semibold font with TypefaceStyle.Bold.
			if (textStyle == null || textStyle == "0x0")
			{
				Typeface tf = Typeface.CreateFromAsset(context.Assets, DEFAULT_FONT_FAMILY);
				SetTypeface(tf, TypefaceStyle.Normal);
			}
			else if (textStyle == "0x2")
			{
				Typeface tf = Typeface.CreateFromAsset(context.Assets, DEFAULT_FONT_ITALIC_FAMILY);
				SetTypeface(tf, TypefaceStyle.Italic);
			}
			else
			{
				Typeface tf = Typeface.CreateFromAsset(context.Assets, DEFAULT_FONT_BOLD_FAMILY);
				SetTypeface(tf, TypefaceStyle.Bold);
			}
			// Convert.ToInt32 returns 0 for a missing (null) attribute, so no lines value means
			// one line; a non-numeric value throws FormatException.
			mLines = System.Convert.ToInt32(lines);
			if (mLines == 0)
			{
				mLines = 1;
			}
			Initialize();
		}

		public TextViewFullHeight(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			String lines = attrs.GetAttributeValue(ANDROID_SCHEMA, "lines");
			String textStyle = attrs.GetAttributeValue(ANDROID_SCHEMA, "textStyle");
			if (textStyle == null || textStyle == "0x0")
			{
				Typeface tf = Typeface.CreateFromAsset(context.Assets, DEFAULT_FONT_FAMILY);
				SetTypeface(tf, TypefaceStyle.Normal);
			}
			else if (textStyle == "0x2")
			{
				Typeface tf = Typeface.CreateFromAsset(context.Assets, DEFAULT_FONT_ITALIC_FAMILY);
				SetTypeface(tf, TypefaceStyle.Italic);
			}
			else
			{
				Typeface tf = Typeface.CreateFromAsset(context.Assets, DEFAULT_FONT_BOLD_FAMILY);
				SetTypeface(tf, TypefaceStyle.Bold);
			}
			mLines = System.Convert.ToInt32(lines);
			if (mLines == 0)
			{
				mLines = 1;
			}
			Initialize();
		}

		private void Initialize()
		{
			mTextLineDefault = LineHeight - TextSize;
			SetIncludeFontPadding(false);
		}

		protected override void OnDraw(Canvas canvas)
		{
			TextPaint paint = Paint;
			paint.Color = new Color(CurrentTextColor);
			// Layout.Draw uses this TextPaint directly, so its color and drawable state are set
			// first.
			paint.DrawableState = GetDrawableState();

			canvas.Save();
			int bottom = 0;
			if (Layout == null)
			{
				RequestLayout();
				Invalidate();
			}
			if (Layout != null)
			{
				try
				{
					// Example: a layout 60 px tall in a view measured at 50 px gives bottom 60 −
					// 50 − 3 + 2 = 9, so the text is drawn 9 px higher.
					bottom = Layout.Height - MeasuredHeight - mOffsetFontPadding+2;
				}
				catch (Exception)
				{
				}

				canvas.Translate(0.0f, -bottom);
				// Only the text layout is drawn on this path; base.OnDraw runs only when Layout is
				// still null.
				Layout.Draw(canvas);
			}
			else
			{
				bottom = (int) (LineHeight*mLines - MeasuredHeight - mOffsetFontPadding+2);
				canvas.Translate(0.0f, -bottom);
				base.OnDraw(canvas);
			}
			canvas.Restore();
		}

		public override void SetTextSize(ComplexUnitType unit, float size)
		{
			base.SetTextSize(unit, size);
			// A new text size changes the line heights, so a layout pass is requested before the
			// redraw.
			RequestLayout();
			Invalidate();
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			var lineDefault = (int) mTextLineDefault;
			// MeasuredHeight / mLines is integer division. Example: height 100, 2 lines and 10 px
			// spacing give 1 × 50 − 10 × 1 − 3 = 37 px.
			int textSize = (int) ((mRatioSize*(MeasuredHeight/mLines)) - (lineDefault*(mLines - 1))) -
			                mOffsetFontPadding;
			SetTextSize(ComplexUnitType.Px, textSize);
		}
	}

}
