// Stand-in for the Android support library (v4): support fragments and their activity, the view pager,
// the navigation drawer and pull-to-refresh.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
	public class Fragment : AndroidHost.HostedFragment
	{
		public FragmentActivity Activity => HostActivity as FragmentActivity;
	}

	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager supportFragmentManager;
		public FragmentManager SupportFragmentManager => supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this));
	}

	public class FragmentManager : AndroidHost.HostedFragments
	{
		internal FragmentManager(Android.App.Activity activity) : base(activity) { }
	}

	/// <summary>A pager adapter whose pages are fragments, created as the pager shows them.</summary>
	public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		internal readonly FragmentManager Manager;
		protected FragmentStatePagerAdapter(FragmentManager fm) { Manager = fm; }
		public abstract Fragment GetItem(int position);

		internal override Views.View ShowPage(Android.Support.V4.View.ViewPager pager, int position)
		{
			var fragment = GetItem(position);
			if (fragment == null)
				return null;
			Manager.Attach(fragment, pager);
			return fragment.View;
		}
	}

	/// <summary>The drawer's toggle in the action bar: the home item opens and closes the drawer.</summary>
	public class ActionBarDrawerToggle : Java.Lang.Object
	{
		readonly Android.Support.V4.Widget.DrawerLayout drawer;
		public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
		{
			drawer = drawerLayout;
		}
		/// <summary>
		/// Does nothing in this stub; Android's toggle matches its drawer indicator to whether the
		/// drawer is open.
		/// </summary>
		public void SyncState() { }
		public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
		public bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item == null || item.ItemId != Android.Resource.Id.Home)
				return false;
			drawer.IsOpen = !drawer.IsOpen;
			return true;
		}
	}
}

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public const int PositionNone = -2;
		public const int PositionUnchanged = -1;
		public abstract int Count { get; }
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
		public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
		internal abstract Views.View ShowPage(ViewPager pager, int position);
	}

	/// <summary>Shows its adapter's current page; the host's "row" input turns to another page.</summary>
	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		int currentItem;

		public ViewPager(Context context) : base(context) { }
		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public PagerAdapter Adapter {
			get { return adapter; }
			set {
				adapter = value;
				currentItem = 0;
				Refresh(this, EventArgs.Empty);
			}
		}

		public int CurrentItem {
			get { return currentItem; }
			set {
				currentItem = Math.Max(0, Math.Min(value, (adapter?.Count ?? 1) - 1));
				Refresh(this, EventArgs.Empty);
			}
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		void Refresh(object sender, EventArgs e)
		{
			foreach (var page in Children.ToArray())
				AndroidHost.HostedFragments.DetachView(page);
			RemoveAllViews();
			if (adapter != null && adapter.Count > 0) {
				var view = adapter.ShowPage(this, currentItem);
				if (view != null && view.Parent != this)
					AddView(view);
				PageSelected?.Invoke(this, new PageSelectedEventArgs(currentItem));
			}
		}

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int position) { Position = position; }
			public int Position { get; }
		}
	}
}

namespace Android.Support.V4.Widget
{
	public class DrawerLayout : ViewGroup
	{
		public DrawerLayout(Context context) : base(context) { }
		public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public bool IsOpen { get; internal set; }
		/// <summary>
		/// Both arguments are ignored in this stub; Android sets the drawable drawn as the drawer's
		/// shadow.
		/// </summary>
		public void SetDrawerShadow(int shadowDrawable, int gravity) { }
		public void CloseDrawer(int gravity) => IsOpen = false;
	}

	/// <summary>Pull-to-refresh: the host's "tap" on it pulls.</summary>
	public class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout(Context context) : base(context) { }
		public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public bool Refreshing { get; set; }
		public event EventHandler Refresh;
		/// <summary>
		/// The colours are ignored in this stub; Android uses them for the refresh indicator.
		/// </summary>
		public void SetColorScheme(params int[] colorResIds) { }

		internal void Pull()
		{
			Refreshing = true;
			Refresh?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace Android.Support.V4.Content
{
	public class WakefulBroadcastReceiver : Android.Content.BroadcastReceiver { }
}
