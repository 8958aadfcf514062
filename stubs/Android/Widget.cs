// Stand-in for Android.Widget: the widgets the app's layouts and code use. Each holds what the app sets
// and raises the events the host's input delivers; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }

	public class Toast : Java.Lang.Object
	{
		readonly string text;
		Toast(string text) { this.text = text; }
		/// <summary>
		/// The duration is ignored in this stub; Show only hands the text to the host.
		/// </summary>
		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
		public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));
		public void Show() => AndroidHost.Phone.Toast(text);
	}

	public class TextView : View
	{
		string text = "";

		public TextView(Context context) : base(context) { }
		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

		public string Text {
			get { return text; }
			set {
				var before = text;
				text = value ?? "";
				if (before != text)
					TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, text.Length));
			}
		}

		public Java.Lang.ICharSequence TextFormatted {
			get { return new Java.Lang.String(Text); }
			set { Text = value?.ToString(); }
		}

		public string Hint { get; set; }
		public Java.Lang.ICharSequence HintFormatted {
			get { return new Java.Lang.String(Hint); }
			set { Hint = value?.ToString(); }
		}
		public Typeface Typeface { get; set; }
		public GravityFlags Gravity { get; set; }
		public float TextSize { get; private set; } = 14;
		/// <summary>
		/// Derived here as 1.2 × TextSize, so the default 14 gives (int)16.8 = 16; Android takes
		/// the line height from the font's metrics.
		/// </summary>
		public int LineHeight => (int)(TextSize * 1.2f);
		public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();
		public TextPaint Paint { get; } = new TextPaint();
		/// <summary>
		/// Always null in this stub; Android gives a layout once the text has been laid out.
		/// </summary>
		public Layout Layout => null;

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public void AddTextChangedListener(ITextWatcher watcher) =>
			TextChanged += (sender, e) => watcher.OnTextChanged(new Java.Lang.String(Text), e.Start, e.BeforeCount, e.AfterCount);

		public void SetTypeface(Typeface typeface, TypefaceStyle style) => Typeface = typeface;
		public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
		/// <summary>
		/// The unit is ignored in this stub, so 14 in any unit is stored as 14; Android converts
		/// the size to pixels by the unit.
		/// </summary>
		public virtual void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
		/// <summary>
		/// These setters and SetSelection below are ignored in this stub; Android applies them to
		/// the text's layout and cursor.
		/// </summary>
		public void SetMaxWidth(int maxpixels) { }
		public void SetMaxLines(int maxlines) { }
		public void SetLines(int lines) { }
		public void SetHorizontallyScrolling(bool whether) { }
		public void SetIncludeFontPadding(bool includepad) { }
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
		public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public void SetSelection(int index) { }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
		public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class CompoundButton : Button
	{
		bool isChecked;
		public CompoundButton(Context context) : base(context) { }
		public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public bool Checked {
			get { return isChecked; }
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
			}
		}
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public override bool PerformClick()
		{
			if (!Enabled)
				return false;
			Checked = !Checked;
			base.PerformClick();
			return true;
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public ImageView(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

		/// <summary>What is shown: a drawable resource id, or the bitmap or drawable last set.</summary>
		public int ImageResource { get; private set; }
		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }

		public void SetImageResource(int resId)
		{
			ImageResource = resId;
			Drawable = null;
		}

		public virtual void SetImageBitmap(Bitmap bm) => SetImageDrawable(bm == null ? null : new Android.Graphics.Drawables.BitmapDrawable(bm));

		public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable)
		{
			Drawable = drawable;
			ImageResource = 0;
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar(Context context) : base(context) { }
		public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public LinearLayout(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
		public float WeightSum { get; set; }

		internal override ViewGroup.LayoutParams ChildLayoutParams(ViewGroup.LayoutParams given) =>
			given as LayoutParams ?? new LayoutParams(given.Width, given.Height);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public float Weight { get; set; }
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }
		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

		internal override ViewGroup.LayoutParams ChildLayoutParams(ViewGroup.LayoutParams given) =>
			given as LayoutParams ?? new LayoutParams(given.Width, given.Height);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public interface IListAdapter
	{
		int Count { get; }
		int GetItemViewType(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		internal event EventHandler DataSetChanged;
		public abstract int Count { get; }
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
		public virtual int ViewTypeCount => 1;
		public virtual int GetItemViewType(int position) => 0;
		public void NotifyDataSetChanged() => DataSetChanged?.Invoke(this, EventArgs.Empty);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
	}

	public class ArrayAdapter<T> : BaseAdapter<T>
	{
		readonly Context context;
		readonly int resource;
		readonly List<T> items;

		public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
		{
			this.context = context;
			resource = textViewResourceId;
			items = objects.ToList();
		}

		public override T this[int position] => items[position];
		public override int Count => items.Count;
		public override long GetItemId(int position) => position;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
			// When the row is not itself a TextView, this stub uses its first TextView descendant;
			// Android's ArrayAdapter built with only a resource id requires the row to be a
			// TextView and throws otherwise.
			var text = view as TextView ?? AndroidHost.Phone.Descendants(view).OfType<TextView>().First();
			text.Text = items[position]?.ToString();
			return view;
		}
	}

	/// <summary>A list whose adapter builds the rows on screen: VisibleRows of them from the first visible one.</summary>
	public class ListView : ViewGroup
	{
		/// <summary>
		/// A fixed count in this stub; Android shows as many rows as fit the list's height.
		/// </summary>
		internal const int VisibleRows = 8;
		IListAdapter adapter;
		int first;
		/// <summary>The rows on screen with their view types: a row view is handed back only for a row of its type.</summary>
		List<(View view, int type)> rows = new List<(View, int)>();
		bool refreshing, again;

		public ListView(Context context) : base(context) { }
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public IListAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter is BaseAdapter old)
					old.DataSetChanged -= Refresh;
				adapter = value;
				first = 0;
				rows.Clear();
				RemoveAllViews();
				if (adapter is BaseAdapter added)
					added.DataSetChanged += Refresh;
				Refresh(this, EventArgs.Empty);
			}
		}

		public int FirstVisiblePosition => first;
		public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
		/// <summary>
		/// Ignored in this stub; Android marks the row as checked for its choice mode.
		/// </summary>
		public void SetItemChecked(int position, bool value) { }

		/// <summary>Shows the rows again; a refresh asked for while rows are being made runs after them.</summary>
		void Refresh(object sender, EventArgs e)
		{
			if (refreshing) {
				again = true;
				return;
			}
			refreshing = true;
			try {
				do {
					again = false;
					var scrap = rows;
					rows = new List<(View, int)>();
					RemoveAllViews();
					for (var i = first; adapter != null && i < adapter.Count && i < first + VisibleRows; i++) {
						var type = adapter.GetItemViewType(i);
						var reused = scrap.FindIndex(r => r.type == type);
						var view = adapter.GetView(i, reused < 0 ? null : scrap[reused].view, this);
						if (reused >= 0)
							scrap.RemoveAt(reused);
						rows.Add((view, type));
						AddView(view);
					}
				} while (again);
			} finally {
				refreshing = false;
			}
		}

		/// <summary>Scrolls so that the row at this position is the first on screen.</summary>
		internal void ScrollTo(int position)
		{
			var target = Math.Max(0, Math.Min(position, (adapter?.Count ?? 0) - 1));
			for (var passing = first + VisibleRows; passing < target; passing++)
				adapter.GetView(passing, null, this);
			first = target;
			Refresh(this, EventArgs.Empty);
		}

		internal void ClickItem(int position)
		{
			if (position < first || position >= first + VisibleRows)
				ScrollTo(position);
			ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(this, GetChildAt(position - first), position, position));
		}

		internal int RowPosition(int childIndex) => first + childIndex;
	}

	public static class AdapterView
	{
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(ViewGroup parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public ViewGroup Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public class ShareActionProvider : Java.Lang.Object
	{
		/// <summary>
		/// Ignored in this stub; Android uses the intent when the share action is chosen.
		/// </summary>
		public void SetShareIntent(Intent shareIntent) { }
	}
}
