// Part of the phone stand-in: how fragments (Android.App's and the support library's) are attached to
// their activity and views.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;

namespace AndroidHost
{
	public abstract class HostedFragment : Java.Lang.Object
	{
		internal Activity HostActivity;
		internal int ContainerId;
		public View View { get; internal set; }
		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnSaveInstanceState(Bundle outState) { }
	}

	public abstract class HostedFragments : Java.Lang.Object
	{
		static readonly Dictionary<View, HostedFragment> byView = new Dictionary<View, HostedFragment>();
		internal readonly Activity Activity;
		internal readonly List<HostedFragment> Added = new List<HostedFragment>();

		protected HostedFragments(Activity activity)
		{
			Activity = activity;
			activity.Managers.Add(this);
		}

		internal HostedFragment Find(int id) => Added.LastOrDefault(f => f.ContainerId == id || f.View?.Id == id);

		/// <summary>Creates the fragment's view in the container, as the activity's fragment manager does.</summary>
		internal void Attach(HostedFragment fragment, ViewGroup container, bool resume = true)
		{
			fragment.HostActivity = Activity;
			fragment.ContainerId = container?.Id ?? 0;
			if (!Added.Contains(fragment))
				fragment.OnCreate(null);
			Added.Remove(fragment);
			Added.Add(fragment);
			var view = fragment.OnCreateView(LayoutInflater.From(Activity), container, null);
			fragment.View = view;
			if (view != null) {
				byView[view] = fragment;
				container?.AddView(view);
			}
			if (resume && Phone.IsResumed(Activity))
				fragment.OnResume();
		}

		internal void Detach(HostedFragment fragment)
		{
			if (!Added.Remove(fragment))
				return;
			fragment.OnPause();
			if (fragment.View != null) {
				fragment.View.Parent?.RemoveView(fragment.View);
				byView.Remove(fragment.View);
			}
		}

		/// <summary>Detaches the fragment shown by this view, if one is.</summary>
		internal static void DetachView(View view)
		{
			if (byView.TryGetValue(view, out var fragment))
				fragment.HostActivity?.Managers.ForEach(m => m.Detach(fragment));
		}
	}

	public abstract class HostedTransaction : Java.Lang.Object
	{
		readonly List<System.Action> operations = new List<System.Action>();
		internal readonly HostedFragments Manager;

		protected HostedTransaction(HostedFragments manager) { Manager = manager; }

		protected void Do(int containerViewId, HostedFragment fragment, bool replace) => operations.Add(() => {
			var container = Manager.Activity.FindViewById<ViewGroup>(containerViewId);
			if (replace)
				foreach (var old in Manager.Added.Where(f => f.ContainerId == containerViewId).ToList())
					Manager.Detach(old);
			Manager.Attach(fragment, container);
		});

		protected void Undo(HostedFragment fragment) => operations.Add(() => Manager.Detach(fragment));

		/// <summary>
		/// Runs the queued operations at once and always returns 0, unlike Android, whose commit
		/// only schedules the transaction on the main thread and returns a back-stack id or a
		/// negative number.
		/// </summary>
		public int Commit()
		{
			foreach (var operation in operations)
				operation();
			operations.Clear();
			return 0;
		}
	}
}
