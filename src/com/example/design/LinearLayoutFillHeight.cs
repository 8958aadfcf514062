/*
 * Fixes the children's heights once, on the first size change. A child with a weight and zero
 * height gets its share of the layout's measured height, capped at a ScrollView parent's height;
 * every other child keeps its measured height. The layout's own height becomes the sum of the
 * children's measured heights and its width MatchParent. Before that pass its width is forced to 0
 * and nothing is drawn.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace com.example.design
{
	public class LinearLayoutFillHeight : LinearLayout
	{
		private bool mIsFirstLoad = true;

		/// <summary>
		/// Used when the runtime wraps an existing Java object.
		/// </summary>
		protected LinearLayoutFillHeight(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public LinearLayoutFillHeight (Context context) : base (context)
		{
		}

		public LinearLayoutFillHeight (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public LinearLayoutFillHeight (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
		}

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);
			FitToSize ();
		}

		protected override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
			// Width is forced to 0 on the first attach only, as FitToSize sets it back to
			// MatchParent just once.
			if (mIsFirstLoad) {
				var vParams = this.LayoutParameters;
				vParams.Width = 0;
				this.LayoutParameters = vParams;
			}
		}   

		protected override void OnDraw (Android.Graphics.Canvas canvas)
		{
			if (!mIsFirstLoad) {
				base.OnDraw (canvas);
			}
		}

		private void FitToSize ()
		{
			if (mIsFirstLoad) {
				mIsFirstLoad = false;
				int measuredHeight = 0;
				int lastChildMeasuredHeight = 0;
				int fitHeight = this.MeasuredHeight;
				if (this.Parent is ScrollView) {
					int parentHeight = ((ScrollView)(this.Parent)).MeasuredHeight;
					// A parentHeight of 0, as before the parent is measured, leaves fitHeight
					// unchanged.
					if (fitHeight > parentHeight && parentHeight > 0) {
						fitHeight = parentHeight;
					}
				}
				for (int i = 0; i < this.ChildCount; i++) {
					var childView = this.GetChildAt (i);
					measuredHeight = childView.MeasuredHeight;
					LayoutParams childParams = (LinearLayout.LayoutParams)(childView.LayoutParameters);
					float scale = childParams.Weight;
					if (scale > 0 && childParams.Height == 0 && WeightSum > 0) {
						// Example: fitHeight 600, WeightSum 3 and weight 1 give ceil(200) = 200
						// px.
						childParams.Height = (int)Math.Ceiling (((scale / WeightSum) * fitHeight));
					} else {
						childParams.Height = measuredHeight;
					}
					childView.LayoutParameters = childParams;
					// Sums the heights measured before this pass, not the weighted heights just
					// assigned.
					lastChildMeasuredHeight += measuredHeight;
				}
				var vParams = this.LayoutParameters;
				vParams.Height = lastChildMeasuredHeight;
				vParams.Width = ViewGroup.LayoutParams.MatchParent;
				this.LayoutParameters = vParams;
			}
		}
	}
}
