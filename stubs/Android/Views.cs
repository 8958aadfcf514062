// Stand-in for Android.Views: the view tree, the layout inflater, menus, windows, animations and the
// soft keyboard. Views hold what the app sets; nothing is measured or drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum GravityFlags { Center = 17, Start = 8388611 }

	[Flags]
	public enum SoftInput { StateHidden = 2, AdjustResize = 16 }

	public enum WindowFeatures { NoTitle = 1 }

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

	public enum MotionEventActions { Down = 0, Up = 1 }

	public enum Keycode { Enter = 66 }

	public class MotionEvent : Java.Lang.Object
	{
		public MotionEvent(MotionEventActions action) { Action = action; }
		public MotionEventActions Action { get; }
	}

	public class View : Java.Lang.Object
	{
		public View(Context context) { Context = context; }
		public View(Context context, IAttributeSet attrs) : this(context) { }
		public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }
		public View(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

		public Context Context { get; }
		public int Id { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Clickable { get; set; } = true;
		public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(-1, -2);
		public ViewGroup Parent { get; internal set; }
		public View RootView => Parent == null ? this : Parent.RootView;
		/// <summary>
		/// In this stub a view always has a window token, even with no parent; Android gives null
		/// for a view not attached to a window.
		/// </summary>
		public IBinder WindowToken { get; } = new IBinder();
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();
		public int Width { get; protected set; }
		public int Height { get; protected set; }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int PaddingLeft { get; private set; }
		/// <summary>The background colour or resource last set, for the host's report.</summary>
		internal int Background;

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<KeyEventArgs> KeyPress;

		public virtual bool PerformClick()
		{
			if (Click == null || !Enabled)
				return false;
			Click(this, EventArgs.Empty);
			return true;
		}

		internal bool PerformTouch(MotionEventActions action)
		{
			if (Touch == null)
				return false;
			var args = new TouchEventArgs(true, new MotionEvent(action));
			Touch(this, args);
			return true;
		}

		public View FindViewById(int id) => FindViewById<View>(id);

		public T FindViewById<T>(int id) where T : View
		{
			if (id != 0 && Id == id && this is T match)
				return match;
			if (this is ViewGroup group)
				foreach (var child in group.Children) {
					var found = child.FindViewById<T>(id);
					if (found != null)
						return found;
				}
			return null;
		}

		public void SetBackgroundColor(Color color) => Background = color.ToArgb();
		public void SetBackgroundResource(int resId) => Background = resId;
		/// <summary>
		/// Only the left padding is kept in this stub; Android stores all four sides.
		/// </summary>
		public void SetPadding(int left, int top, int right, int bottom) => PaddingLeft = left;
		/// <summary>
		/// No animation is run in this stub.
		/// </summary>
		public void StartAnimation(Android.Views.Animations.Animation animation) { }
		public void ClearFocus() { }
		/// <summary>
		/// Always true in this stub; Android gives true only if the view took focus.
		/// </summary>
		public bool RequestFocus() => true;
		public void RequestLayout() { }
		public void Invalidate() { }
		/// <summary>
		/// Leaves the rectangle unchanged in this stub; Android fills it with the visible part of
		/// the window.
		/// </summary>
		public void GetWindowVisibleDisplayFrame(Rect outRect) { }
		public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
		/// <summary>
		/// The default measures every view as 0 by 0 in this stub; Android's default takes its size
		/// from the measure specs and the view's minimum size.
		/// </summary>
		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension(0, 0);
		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}
		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
		protected virtual void OnDraw(Canvas canvas) { }
		protected virtual void OnAttachedToWindow() { }
		public int[] GetDrawableState() => new int[0];

		internal void Attached() => OnAttachedToWindow();

		public static class MeasureSpec
		{
			public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
			public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class KeyEventArgs : EventArgs
		{
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
		}
	}

	public class IBinder : Java.Lang.Object { }

	public class ViewTreeObserver : Java.Lang.Object
	{
		/// <summary>
		/// Never raised in this stub; Android raises it after each layout pass.
		/// </summary>
		public event EventHandler GlobalLayout;
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View>();

		public ViewGroup(Context context) : base(context) { }
		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public ViewGroup(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

		public int ChildCount => Children.Count;

		/// <summary>The layout parameters of the group's kind for a child, as a parent gives its children.</summary>
		internal virtual LayoutParams ChildLayoutParams(LayoutParams given) =>
			given as MarginLayoutParams ?? new MarginLayoutParams(given.Width, given.Height);
		public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

		public virtual void AddView(View child)
		{
			child.Parent?.RemoveView(child);
			child.LayoutParameters = ChildLayoutParams(child.LayoutParameters);
			Children.Add(child);
			child.Parent = this;
			child.Attached();
		}

		public virtual void RemoveView(View child)
		{
			if (Children.Remove(child))
				child.Parent = null;
		}

		public void RemoveAllViews()
		{
			foreach (var child in Children.ToList())
				RemoveView(child);
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins(int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}

	/// <summary>Builds views from the app's layout files (AndroidHost.Layouts reads them).</summary>
	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;
		internal LayoutInflater(Context context) { this.context = context; }
		public static LayoutInflater From(Context context) => new LayoutInflater(context);
		public static LayoutInflater FromContext(Context context) => From(context);
		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var view = AndroidHost.Layouts.Inflate(context, resource);
			if (root != null && attachToRoot) {
				root.AddView(view);
				return root;
			}
			return view;
		}
	}

	public interface IMenu
	{
		IMenuItem FindItem(int id);
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		ActionProvider ActionProvider { get; }
	}

	/// <summary>An options menu: its items, by id, with their titles and action providers.</summary>
	public class Menu : Java.Lang.Object, IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem>();
		public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
	}

	public class MenuItem : Java.Lang.Object, IMenuItem
	{
		internal MenuItem(int id, ActionProvider provider) { ItemId = id; ActionProvider = provider; }
		public int ItemId { get; }
		public ActionProvider ActionProvider { get; }
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;
		internal MenuInflater(Context context) { this.context = context; }
		public void Inflate(int menuRes, IMenu menu) => AndroidHost.Layouts.InflateMenu(context, menuRes, (Menu)menu);
	}

	public class ActionProvider : Java.Lang.Object
	{
		public ActionProvider(Context context) { Context = context; }
		public Context Context { get; }
		public virtual View OnCreateActionView() => null;
		public virtual View OnCreateActionView(IMenuItem forItem) => OnCreateActionView();
	}

	public class Window : Java.Lang.Object
	{
		internal Window(View decorView) { DecorView = decorView; }
		public View DecorView { get; }
		/// <summary>
		/// No feature is applied in this stub, yet every request gives true.
		/// </summary>
		public bool RequestFeature(WindowFeatures feature) => true;
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	internal class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}

	public class Display : Java.Lang.Object
	{
		public void GetSize(Point outSize)
		{
			// A fixed size in this stub; Android reports the real display's size.
			outSize.X = 1080;
			outSize.Y = 1920;
		}
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
		public long Duration { get; set; }
		public int RepeatCount { get; set; }
		public IInterpolator Interpolator { get; set; }
	}

	public class RotateAnimation : Animation
	{
		public RotateAnimation(float fromDegrees, float toDegrees, float pivotX, float pivotY) { }
	}

	public interface IInterpolator { }

	public class LinearInterpolator : Java.Lang.Object, IInterpolator { }

	public static class AnimationUtils
	{
		/// <summary>
		/// The id is ignored in this stub and a blank animation is returned; Android loads the
		/// animation that the resource describes.
		/// </summary>
		public static Animation LoadAnimation(Context context, int id) => new Animation();
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { None = 0 }

	/// <summary>The soft keyboard: there is none to hide.</summary>
	public class InputMethodManager : Java.Lang.Object
	{
		public static InputMethodManager FromContext(Context context) => new InputMethodManager();
		/// <summary>
		/// Does nothing in this stub and always gives true; Android asks the input method to hide
		/// the keyboard.
		/// </summary>
		public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
	}
}
