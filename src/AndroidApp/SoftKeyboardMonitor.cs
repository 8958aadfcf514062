/*
 * Detects the soft keyboard by watching global layout passes on an activity's root view and
 * comparing the root view's height with the visible window frame. A gap above the threshold counts
 * as shown and a gap below it as hidden. VisibilityChanged fires only when that state flips.
 */
using System;
using Android.App;
using Android.Content;				
using Android.Runtime;			
using Android.Views;			
using Android.Graphics;

namespace Galratec.AndroidApp
{
	internal class SoftKeyboardMonitor
	{
		private ViewGroup _layoutRoot;
		private Activity _activity;
		private bool softKeyboardVisible = false;

		const int SoftKeyboardMinimumHeight = 100;
		
		public SoftKeyboardMonitor(Activity activity,int layoutRootResourceId)
		{	
			_activity = activity;
			_layoutRoot = activity.FindViewById<ViewGroup> (layoutRootResourceId);
			// When the id finds no view, nothing is subscribed, so no event ever fires.
			if (_layoutRoot != null) {
				_layoutRoot.ViewTreeObserver.GlobalLayout += ViewTreeObserver_GlobalLayout;
			}
		}

		public event SoftKeyboardMonitor_VisibilityChanged  VisibilityChanged;
		
		void ViewTreeObserver_GlobalLayout (object sender, EventArgs e)
		{
			var visibleFrame = new Rect ();
			_layoutRoot.GetWindowVisibleDisplayFrame (visibleFrame);
			// For example, a root of 1920 px and a visible frame of 1000 px gives 920, which is
			// above 100, so the keyboard is treated as shown. A gap of exactly 100 changes
			// nothing.
			int heightDifference = (_layoutRoot.RootView.Height) - (visibleFrame.Bottom - visibleFrame.Top);

			if (!softKeyboardVisible && heightDifference > SoftKeyboardMinimumHeight) 
			{
				softKeyboardVisible = true;
				FireVisibilityChanged ();
			} else if (softKeyboardVisible && heightDifference < SoftKeyboardMinimumHeight) 
			{
				softKeyboardVisible = false;
				FireVisibilityChanged ();
			}
		}

		void FireVisibilityChanged()
		{
			if (VisibilityChanged != null) {
				VisibilityChanged (this, new SoftKeyboardMonitorEventArgs (softKeyboardVisible)); 
			}
		}
	}

	internal class SoftKeyboardMonitorEventArgs : EventArgs
	{
		internal SoftKeyboardMonitorEventArgs (bool isSoftKeyBoardVisible)
		{
			this.IsSoftKeyboardVisible = isSoftKeyBoardVisible;
		}

		public bool IsSoftKeyboardVisible
		{
			get;
			private set;
		}
	}
}
