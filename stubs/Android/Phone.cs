// The phone stand-in's host: it creates the app's Application and activities as Android does, runs one UI
// thread (a SynchronizationContext pumped by the caller), records toasts, dialogs, notifications and
// outside intents, reports the screen as text and delivers input. AndroidHost (the console) and the app's
// tests drive the app through it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
	public static class Phone
	{
		const int SettleMilliseconds = 40;
		const int BusySettleMilliseconds = 250;
		const long MaxDelayAdvance = 10000;

		static readonly ConcurrentQueue<(UiContext run, Action action)> queue = new ConcurrentQueue<(UiContext, Action)>();
		static readonly SemaphoreSlim signal = new SemaphoreSlim(0);
		static readonly List<(long at, long seq, UiContext run, Action action)> delayed = new List<(long, long, UiContext, Action)>();
		static readonly List<Activity> stack = new List<Activity>();
		static readonly List<Dialog> dialogs = new List<Dialog>();
		static readonly HashSet<Activity> resumed = new HashSet<Activity>();
		static readonly Dictionary<string, PreferenceFile> preferences = new Dictionary<string, PreferenceFile>();
		/// <summary>The UI thread's context of this run; work posted by an earlier run is dropped.</summary>
		static UiContext context = new UiContext();
		static Thread uiThread;
		static long sequence;
		static int reported;

		static Phone()
		{
			// The app blocks pool threads on events that its UI thread sets; enough threads keep it going.
			ThreadPool.GetMinThreads(out var workers, out var ports);
			ThreadPool.SetMinThreads(Math.Max(workers, 32), ports);
		}

		public static long Now { get; private set; }
		public static Application Application { get; private set; }
		public static string PackageName { get; private set; } = "app";
		public static string VersionName { get; private set; } = "1.0";
		internal static Android.Content.Res.Resources Resources => Layouts.Resources;

		/// <summary>The activities from the first started to the one on top.</summary>
		public static IReadOnlyList<Activity> Activities => stack;
		public static Activity Top => stack.LastOrDefault();
		public static Dialog TopDialog => dialogs.LastOrDefault();
		public static readonly List<string> Toasts = new List<string>();
		/// <summary>What the app did outside its screens, as "kind: text" (intent, notification, analytics ...).</summary>
		public static readonly List<string> Records = new List<string>();
		public static readonly List<Intent> Intents = new List<Intent>();
		public static readonly List<Notification> Notifications = new List<Notification>();

		/// <summary>Starts the app: its Application first, then its main launcher activity.</summary>
		public static void Start(Assembly app)
		{
			stack.Clear();
			dialogs.Clear();
			resumed.Clear();
			// Shared preferences live only in memory and are emptied here, so unlike a device
			// nothing saved survives a new start.
			preferences.Clear();
			delayed.Clear();
			Toasts.Clear();
			Records.Clear();
			Intents.Clear();
			Notifications.Clear();
			Xamarin.Auth.AccountStore.saved.Clear();
			Xamarin.Facebook.Session.ActiveSession = null;
			while (queue.TryDequeue(out _)) { }
			context = new UiContext();
			reported = 0;
			Now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			(PackageName, VersionName) = Layouts.Load(app);
			var types = app.GetTypes();
			var applicationType = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
			var main = types.First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			Post(() => {
				Application = (Application)Activator.CreateInstance(applicationType);
				Application.OnCreate();
				Launch(null, new Intent(Application, main), null);
			}, 0);
			RunUntilIdle();
		}

		internal static void Post(Action action, long delayMillis) => Post(context, action, delayMillis);

		static void Post(UiContext run, Action action, long delayMillis)
		{
			if (delayMillis <= 0)
				queue.Enqueue((run, action));
			else
				lock (delayed)
					delayed.Add((Now + delayMillis, Interlocked.Increment(ref sequence), run, action));
			signal.Release();
		}

		internal static void RunOnUiThread(Action action)
		{
			if (Thread.CurrentThread == uiThread)
				action();
			else
				Post(action, 0);
		}

		/// <summary>Runs the UI thread's work, and the delayed work that comes due, until the app is idle.</summary>
		public static void RunUntilIdle()
		{
			var previous = SynchronizationContext.Current;
			uiThread = Thread.CurrentThread;
			var run = context;
			SynchronizationContext.SetSynchronizationContext(run);
			// Delayed work due more than ten seconds past the clock at entry waits for a later
			// call instead of running.
			var limit = Now + MaxDelayAdvance;
			try {
				while (true) {
					if (queue.TryDequeue(out var work)) {
						if (work.run == run)
							work.action();
						continue;
					}
					// Work still running (a download, say) is given longer to come back.
					if (signal.Wait(run.Running > 0 ? BusySettleMilliseconds : SettleMilliseconds))
						continue;
					(long at, long seq, UiContext run, Action action) next;
					lock (delayed) {
						if (delayed.Count == 0 || delayed.Min(d => d.at) > limit)
							break;
						next = delayed.OrderBy(d => d.at).ThenBy(d => d.seq).First();
						delayed.Remove(next);
					}
					// Besides Start, the clock moves only here, jumping to the due time of delayed
					// work; while the app runs or waits it stands still.
					Now = Math.Max(Now, next.at);
					if (next.run == run)
						next.action();
				}
			} finally {
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		/// <summary>The UI thread's context; it counts the app's async void methods still running.</summary>
		class UiContext : SynchronizationContext
		{
			internal int Running;
			public override void Post(SendOrPostCallback d, object state) => Phone.Post(this, () => d(state), 0);
			public override void Send(SendOrPostCallback d, object state) => d(state);
			public override void OperationStarted() => Interlocked.Increment(ref Running);
			public override void OperationCompleted() => Interlocked.Decrement(ref Running);
		}

		internal static void StartActivity(Context from, Intent intent, int? requestCode) =>
			Post(() => Launch(from as Activity, intent, requestCode), 0);

		static void Launch(Activity caller, Intent intent, int? requestCode)
		{
			var type = intent.Component;
			if (type == null || !typeof(Activity).IsAssignableFrom(type)) {
				Intents.Add(intent);
				Record("intent", intent.ToString());
				return;
			}
			if (intent.Flags.HasFlag(ActivityFlags.ClearTask | ActivityFlags.NewTask))
				while (stack.Count > 0)
					Destroy(stack.Last());
			if (intent.Flags.HasFlag(ActivityFlags.ClearTop)) {
				var index = stack.FindLastIndex(a => a.GetType() == type);
				while (index >= 0 && stack.Count > index)
					Destroy(stack.Last());
			}
			var top = Top;
			// Pause also stops the old top at once, so its OnStop comes before the new activity's
			// OnCreate; Android stops it only after the new one is shown.
			if (top != null)
				Pause(top);
			var activity = (Activity)Activator.CreateInstance(type);
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			activity.Title = type.GetCustomAttribute<ActivityAttribute>()?.Label ?? type.Name;
			stack.Add(activity);
			activity.OnCreate(null);
			// OnPostCreate runs before OnStart here; Android calls it after OnStart.
			activity.OnPostCreate(null);
			activity.OnStart();
			activity.OptionsMenu = new Menu();
			activity.OnCreateOptionsMenu(activity.OptionsMenu);
			Resume(activity);
		}

		internal static bool IsResumed(Activity activity) => resumed.Contains(activity);

		static void Resume(Activity activity)
		{
			activity.OnResume();
			resumed.Add(activity);
			foreach (var fragment in activity.Managers.SelectMany(m => m.Added).ToList())
				fragment.OnResume();
		}

		static void Pause(Activity activity)
		{
			if (!resumed.Remove(activity))
				return;
			foreach (var fragment in activity.Managers.SelectMany(m => m.Added).ToList())
				fragment.OnPause();
			activity.OnPause();
			activity.OnStop();
		}

		static void Destroy(Activity activity)
		{
			Pause(activity);
			activity.OnDestroy();
			stack.Remove(activity);
			dialogs.RemoveAll(d => d.Context == activity);
		}

		internal static void Finish(Activity activity)
		{
			activity.IsFinishing = true;
			Post(() => {
				if (!stack.Contains(activity))
					return;
				var wasTop = activity == Top;
				// The finishing activity is paused, stopped and destroyed before the one beneath
				// resumes; Android resumes that one between the finishing activity's pause and
				// stop.
				Destroy(activity);
				if (activity.RequestCode.HasValue && activity.Caller != null && stack.Contains(activity.Caller))
					activity.Caller.OnActivityResult(activity.RequestCode.Value, activity.ResultCode, activity.ResultData);
				if (wasTop && Top != null && !IsResumed(Top)) {
					Top.OnStart();
					Resume(Top);
				}
			}, 0);
		}

		internal static Java.Lang.Object SystemService(Context from, string name)
		{
			switch (name) {
			case Context.LayoutInflaterService: return LayoutInflater.From(from);
			case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
			case Context.NotificationService: return new NotificationManager();
			case Context.LocationService: return new Android.Locations.LocationManager();
			case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
			}
			return null;
		}

		internal static ISharedPreferences Preferences(string name)
		{
			if (!preferences.TryGetValue(name, out var found))
				preferences[name] = found = new PreferenceFile();
			return found;
		}

		internal static void Shown(Dialog dialog)
		{
			dialogs.Remove(dialog);
			dialogs.Add(dialog);
		}

		internal static void Dismissed(Dialog dialog) => dialogs.Remove(dialog);

		internal static void Toast(string text)
		{
			Toasts.Add(text);
			Record("toast", text);
		}

		internal static int Record(string kind, string text)
		{
			lock (Records)
				Records.Add(kind + ": " + text);
			return 0;
		}

		internal static void Notify(int id, Notification notification)
		{
			// The id is ignored: a second notification with the same id is added beside the first,
			// where Android replaces it.
			Notifications.Add(notification);
			Record("notification", notification.ToString());
		}

		/// <summary>Delivers the intent to the app's receivers whose intent filter names its action.</summary>
		internal static void Broadcast(Intent intent)
		{
			var receivers = Top?.GetType().Assembly.GetTypes() ?? Application.GetType().Assembly.GetTypes();
			foreach (var type in receivers.Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract
				&& t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
				((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application, intent);
		}

		/// <summary>A push message from GCM, with these data fields.</summary>
		public static void Push(IDictionary<string, string> data)
		{
			var intent = new Intent(Gcm.Client.GcmConstants.INTENT_FROM_GCM_MESSAGE);
			foreach (var field in data)
				intent.PutExtra(field.Key, field.Value);
			Post(() => Broadcast(intent), 0);
			RunUntilIdle();
		}

		/// <summary>Taps a notification: its intent is started.</summary>
		public static void OpenNotification(int index)
		{
			var notification = Notifications[index];
			StartActivity(notification.ContentIntent.Context, notification.ContentIntent.Intent, null);
			RunUntilIdle();
		}

		/// <summary>What was recorded since the last call, except the app's log lines.</summary>
		public static IEnumerable<string> NewRecords()
		{
			lock (Records) {
				var fresh = Records.Skip(reported).Where(r => !r.StartsWith("log: ")).ToList();
				reported = Records.Count;
				return fresh;
			}
		}

		// ---- the screen ----

		internal static IEnumerable<View> Descendants(View view)
		{
			yield return view;
			if (view is ViewGroup group)
				foreach (var child in group.Children.ToList())
					foreach (var descendant in Descendants(child))
						yield return descendant;
		}

		static View Root => (View)TopDialog?.Content ?? Top?.Content;

		/// <summary>The views on screen (the top dialog's, else the top activity's) with this id name.</summary>
		public static IEnumerable<View> FindAll(string idName) =>
			Root == null ? Enumerable.Empty<View>() : Visible(Root).Where(v => Layouts.IdName(v) == idName);

		static IEnumerable<View> Visible(View view)
		{
			if (view.Visibility == ViewStates.Gone)
				yield break;
			yield return view;
			if (view is ViewGroup group)
				foreach (var child in group.Children.ToList())
					foreach (var descendant in Visible(child))
						yield return descendant;
		}

		public static T Find<T>(string idName, int index = 0) where T : View =>
			FindAll(idName).OfType<T>().ElementAtOrDefault(index) ?? throw new InvalidOperationException("No " + typeof(T).Name + " '" + idName + "' on screen");

		/// <summary>The screen as text: the top activity's title and views, and what shows over it.</summary>
		public static string Screen()
		{
			RunUntilIdle();
			var text = new StringBuilder();
			if (Top == null)
				return "(the app is closed)\n";
			text.AppendLine("== " + Top.GetType().Name + ": " + Top.Title);
			if (Top.ActionBar.Tabs.Count > 0)
				text.AppendLine("  tabs: " + string.Join(" ", Top.ActionBar.Tabs.Select(t => t == Top.ActionBar.Selected ? "[" + t.Text + "]" : t.Text)));
			Describe(Top.Content, text, 1);
			foreach (var dialog in dialogs)
				text.AppendLine(dialog.Describe());
			return text.ToString();
		}

		internal static string Describe(View view)
		{
			var text = new StringBuilder();
			Describe(view, text, 1);
			return text.ToString().TrimEnd();
		}

		static void Describe(View view, StringBuilder text, int depth)
		{
			if (view.Visibility == ViewStates.Gone)
				return;
			var name = Layouts.IdName(view);
			var line = new StringBuilder();
			if (view is TextView textView) {
				if (textView.Text.Length > 0)
					line.Append(" \"" + textView.Text.Replace("\n", "\\n") + "\"");
				else if (!string.IsNullOrEmpty(textView.Hint))
					line.Append(" hint \"" + textView.Hint + "\"");
			}
			if (view is CompoundButton button)
				line.Append(button.Checked ? " [x]" : " [ ]");
			if (view is ImageView image && image.ImageResource != 0)
				line.Append(" image " + Layouts.ResourceName(image.ImageResource));
			if (view is ImageView picture && picture.Drawable is Android.Graphics.Drawables.BitmapDrawable bitmap)
				line.Append($" picture {bitmap.Bitmap.Width}x{bitmap.Bitmap.Height}");
			if (view is Button && view.Background != 0)
				line.Append(" background " + Layouts.ResourceName(view.Background));
			if (view is ViewPager pager && pager.Adapter != null)
				line.Append($" page {pager.CurrentItem + 1}/{pager.Adapter.Count} {pager.Adapter.GetPageTitleFormatted(pager.CurrentItem)}".TrimEnd());
			if (view is SwipeRefreshLayout refresh && refresh.Refreshing)
				line.Append(" refreshing");
			if (view is Android.Gms.Maps.MapView map)
				line.Append(" " + map.Map.Describe().Replace("\n", "\n" + new string(' ', depth * 2 + 2)));
			if (view is DrawerLayout drawer)
				line.Append(drawer.IsOpen ? " open" : " closed");
			if (view.Visibility == ViewStates.Invisible)
				line.Append(" (invisible)");
			if (!view.Enabled)
				line.Append(" (disabled)");
			var shown = name != null || line.Length > 0;
			if (shown)
				text.AppendLine(new string(' ', depth * 2) + (name ?? "-") + " " + view.GetType().Name + line);
			if (view is ViewGroup group) {
				var children = group.Children.ToList();
				for (var i = 0; i < children.Count; i++) {
					if (view is ListView list)
						text.AppendLine(new string(' ', (depth + 1) * 2) + "row " + list.RowPosition(i) + ":");
					Describe(children[i], text, depth + (shown || view is ListView ? 2 : 0));
				}
			}
		}

		// ---- input: each first lets the app finish what came due while the user waited ----

		/// <summary>Taps the view: its click, else its touch; a pull-to-refresh layout pulls.</summary>
		public static void Tap(string idName, int index = 0)
		{
			RunUntilIdle();
			var view = Find<View>(idName, index);
			if (view is SwipeRefreshLayout refresh)
				refresh.Pull();
			else if (view is Android.Gms.Maps.MapView map)
				map.Map.Click();
			else if (!view.PerformClick() && view.PerformTouch(MotionEventActions.Down))
				view.PerformTouch(MotionEventActions.Up);
			RunUntilIdle();
		}

		public static void Type(string idName, string text)
		{
			RunUntilIdle();
			var field = Find<TextView>(idName);
			if (!field.Enabled)
				throw new InvalidOperationException("TextView '" + idName + "' is disabled");
			field.Text = text;
			RunUntilIdle();
		}

		public static void Check(string idName)
		{
			RunUntilIdle();
			Find<CompoundButton>(idName).PerformClick();
			RunUntilIdle();
		}

		/// <summary>Chooses a list's row, turns a pager to that page, or taps a map's marker.</summary>
		public static void Row(string idName, int position)
		{
			RunUntilIdle();
			var view = Find<View>(idName);
			if (view is ViewPager pager)
				pager.CurrentItem = position;
			else if (view is Android.Gms.Maps.MapView map)
				map.Map.Click(map.Map.Markers[position]);
			else
				((ListView)view).ClickItem(position);
			RunUntilIdle();
		}

		/// <summary>Scrolls a list so that row N is the first on screen.</summary>
		public static void Scroll(string idName, int position)
		{
			RunUntilIdle();
			Find<ListView>(idName).ScrollTo(position);
			RunUntilIdle();
		}

		public static void Dialog(string button)
		{
			RunUntilIdle();
			if (TopDialog == null || !TopDialog.Press(button))
				throw new InvalidOperationException("No dialog button '" + button + "'");
			RunUntilIdle();
		}

		/// <summary>Chooses an options-menu item of the top activity; "home" is the action bar's home button.</summary>
		public static void Menu(string itemIdName)
		{
			RunUntilIdle();
			var id = itemIdName == "home" ? Android.Resource.Id.Home : Layouts.Id(itemIdName);
			// An id missing from the options menu still reaches OnOptionsItemSelected, with an
			// item made for it.
			var item = Top.OptionsMenu?.FindItem(id) ?? new MenuItem(id, null);
			Top.OnOptionsItemSelected(item);
			RunUntilIdle();
		}

		/// <summary>Selects the action bar's tab with this text.</summary>
		public static void Tab(string text)
		{
			RunUntilIdle();
			Top.ActionBar.Select(Top.ActionBar.Tabs.First(t => t.Text == text));
			RunUntilIdle();
		}

		public static void Back()
		{
			RunUntilIdle();
			var dialog = TopDialog;
			if (dialog != null && dialog.Cancelable)
				dialog.Dismiss();
			else if (dialog == null)
				Top?.OnBackPressed();
			RunUntilIdle();
		}

		class PreferenceFile : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
		{
			readonly Dictionary<string, object> values = new Dictionary<string, object>();
			/// <summary>
			/// A stored value of another type gives the default here; Android throws
			/// ClassCastException.
			/// </summary>
			public bool GetBoolean(string key, bool defValue) => values.TryGetValue(key, out var v) && v is bool b ? b : defValue;
			public int GetInt(string key, int defValue) => values.TryGetValue(key, out var v) && v is int i ? i : defValue;
			public ISharedPreferencesEditor Edit() => this;
			public ISharedPreferencesEditor PutBoolean(string key, bool value) { values[key] = value; return this; }
			public ISharedPreferencesEditor PutInt(string key, int value) { values[key] = value; return this; }
			/// <summary>
			/// Each Put is written at once and Commit does nothing, unlike Android's editor, which
			/// keeps edits until Commit or Apply.
			/// </summary>
			public bool Commit() => true;
		}
	}
}
