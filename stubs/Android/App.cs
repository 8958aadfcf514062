// Stand-in for Android.App: activities, the application, fragments, dialogs, the action bar and notifications.
// The host (AndroidHost.Phone) runs their lifecycle; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1 }

	public enum ActionBarNavigationMode { Tabs = 2 }

	[AttributeUsage(AttributeTargets.Class)]
	public class ApplicationAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Theme { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ServiceAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class BroadcastReceiverAttribute : Attribute
	{
		public string Permission { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class PermissionAttribute : Attribute
	{
		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class UsesPermissionAttribute : Attribute
	{
		public UsesPermissionAttribute() { }
		public string Name { get; set; }
	}

	public class Application : ContextWrapper
	{
		public Application() { }
		public static Context Context => AndroidHost.Phone.Application;
		public virtual void OnCreate() { }
	}

	public class Service : ContextWrapper { }

	public class Activity : ContextWrapper
	{
		internal readonly FrameLayout Content;
		internal Activity Caller;
		internal int? RequestCode;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		internal Menu OptionsMenu;
		internal readonly List<AndroidHost.HostedFragments> Managers = new List<AndroidHost.HostedFragments>();
		FragmentManager fragmentManager;

		public Activity()
		{
			Content = new FrameLayout(this);
			// The action bar is always created here, so ActionBar is never null, unlike Android,
			// where it is null when the theme has no action bar.
			ActionBar = new ActionBar(this);
		}

		public Intent Intent { get; set; }
		public string Title { get; set; }
		public ActionBar ActionBar { get; }
		public bool IsFinishing { get; internal set; }
		public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));
		/// <summary>
		/// Always the content frame, where Android gives the view that has focus, or null.
		/// </summary>
		public View CurrentFocus => Content;
		public MenuInflater MenuInflater => new MenuInflater(this);
		public Window Window => new Window(Content);
		public IWindowManager WindowManager { get; } = new WindowManagerImpl();

		protected internal virtual void OnCreate(Bundle savedInstanceState) { }
		protected internal virtual void OnPostCreate(Bundle savedInstanceState) { }
		protected internal virtual void OnStart() { }
		protected internal virtual void OnResume() { }
		protected internal virtual void OnPause() { }
		protected internal virtual void OnStop() { }
		protected internal virtual void OnDestroy() { }
		protected internal virtual void OnNewIntent(Intent intent) { }
		protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
		protected internal virtual void OnSaveInstanceState(Bundle outState) { }
		public virtual bool OnCreateOptionsMenu(IMenu menu) => false;
		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
		public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
		public virtual void OnBackPressed() => Finish();
		public virtual bool OnTouchEvent(MotionEvent e) => false;
		public virtual void Finish() => AndroidHost.Phone.Finish(this);

		public void SetContentView(int layoutResId)
		{
			Content.RemoveAllViews();
			LayoutInflater.From(this).Inflate(layoutResId, Content, true);
		}

		public View FindViewById(int id) => Content.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => Content.FindViewById<T>(id);

		public void StartActivity(Type activityType) => StartActivity(new Intent(this, activityType));
		public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);
		public void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.Phone.StartActivity(this, intent, requestCode);

		public void SetResult(Result resultCode) => SetResult(resultCode, null);
		public void SetResult(Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public void RunOnUiThread(Action action) => AndroidHost.Phone.RunOnUiThread(action);
		/// <summary>
		/// Does nothing, where Android applies the given transition animations.
		/// </summary>
		public void OverridePendingTransition(int enterAnim, int exitAnim) { }
	}

	/// <summary>The action bar: kept, not drawn; tabs select their fragments.</summary>
	public class ActionBar : Java.Lang.Object
	{
		readonly Activity activity;
		internal readonly List<Tab> Tabs = new List<Tab>();
		internal Tab Selected;

		internal ActionBar(Activity activity) { this.activity = activity; }

		public bool IsShowing { get; private set; } = true;
		public string Subtitle { get; set; }
		public ActionBarNavigationMode NavigationMode { get; set; }
		public void Hide() => IsShowing = false;
		/// <summary>
		/// Both calls are ignored, where Android shows or enables the home button.
		/// </summary>
		public void SetDisplayHomeAsUpEnabled(bool enabled) { }
		public void SetHomeButtonEnabled(bool enabled) { }
		public Tab NewTab() => new Tab();
		public void AddTab(Tab tab)
		{
			Tabs.Add(tab);
			if (Selected == null)
				Select(tab);
		}

		public void SetSelectedNavigationItem(int position) => Select(Tabs[position]);

		internal void Select(Tab tab)
		{
			// Reselecting the current tab returns without raising any event, where Android calls
			// the listener's onTabReselected.
			if (tab == Selected)
				return;
			var transaction = activity.FragmentManager.BeginTransaction();
			Selected?.OnUnselected(transaction);
			Selected = tab;
			tab.OnSelected(transaction);
			transaction.Commit();
		}

		public class Tab : Java.Lang.Object
		{
			public string Text { get; private set; }
			public Tab SetText(string text) { Text = text; return this; }
			public event EventHandler<TabEventArgs> TabSelected;
			public event EventHandler<TabEventArgs> TabUnselected;
			internal void OnSelected(FragmentTransaction t) => TabSelected?.Invoke(this, new TabEventArgs(t));
			internal void OnUnselected(FragmentTransaction t) => TabUnselected?.Invoke(this, new TabEventArgs(t));
		}

		public class TabEventArgs : EventArgs
		{
			internal TabEventArgs(FragmentTransaction transaction) { FragmentTransaction = transaction; }
			public FragmentTransaction FragmentTransaction { get; }
		}
	}

	public class Fragment : AndroidHost.HostedFragment
	{
		public Activity Activity => HostActivity;
	}

	public class FragmentManager : AndroidHost.HostedFragments
	{
		internal FragmentManager(Activity activity) : base(activity) { }
		public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
		public T FindFragmentById<T>(int id) where T : Fragment => Find(id) as T;
	}

	public class FragmentTransaction : AndroidHost.HostedTransaction
	{
		internal FragmentTransaction(FragmentManager manager) : base(manager) { }
		public FragmentTransaction Replace(int containerViewId, Fragment fragment) { Do(containerViewId, fragment, true); return this; }
		public FragmentTransaction Remove(Fragment fragment) { Undo(fragment); return this; }
	}

	public class DialogFragment : Fragment
	{
		public Dialog Dialog { get; private set; }

		public void Show(FragmentTransaction transaction, string tag)
		{
			Dialog = new Dialog(transaction.Manager.Activity);
			transaction.Manager.Attach(this, Dialog.Content, false);
			Dialog.Show();
			transaction.Commit();
		}

		public virtual void Dismiss()
		{
			Dialog?.Dismiss();
			HostActivity?.FragmentManager.Detach(this);
		}
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		internal readonly FrameLayout Content;
		public Dialog(Context context)
		{
			Context = context;
			Content = new FrameLayout(context);
		}
		public Context Context { get; }
		public Window Window => new Window(Content);
		public bool IsShowing { get; private set; }
		internal bool Cancelable = true;
		public void Show()
		{
			IsShowing = true;
			AndroidHost.Phone.Shown(this);
		}
		public void Dismiss()
		{
			IsShowing = false;
			AndroidHost.Phone.Dismissed(this);
		}
		public T FindViewById<T>(int id) where T : View => Content.FindViewById<T>(id);
		internal virtual string Describe() => AndroidHost.Phone.Describe(Content);
		internal virtual bool Press(string button) => false;
	}

	public class AlertDialog : Dialog
	{
		internal string Title, Message;
		internal View CustomTitle;
		internal readonly List<(string text, int which, EventHandler<DialogClickEventArgs> handler)> Buttons =
			new List<(string, int, EventHandler<DialogClickEventArgs>)>();

		AlertDialog(Context context) : base(context) { }

		internal override string Describe() =>
			$"dialog: {(CustomTitle as TextView)?.Text ?? Title}\n  {Message}\n  buttons: {string.Join(", ", Buttons.Select(b => b.text))}";

		internal override bool Press(string button)
		{
			var match = Buttons.FirstOrDefault(b => string.Equals(b.text, button, StringComparison.OrdinalIgnoreCase)
				|| (b.which == -1 && button == "positive") || (b.which == -2 && button == "negative") || (b.which == -3 && button == "neutral"));
			if (match.text == null)
				return false;
			if (match.handler != null)
				match.handler(this, new DialogClickEventArgs(match.which));
			if (IsShowing)
				Dismiss();
			return true;
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;
			public Builder(Context context) { dialog = new AlertDialog(context); }
			public Builder SetTitle(string title) { dialog.Title = title; return this; }
			public Builder SetMessage(string message) { dialog.Message = message; return this; }
			public Builder SetCustomTitle(View view) { dialog.CustomTitle = view; return this; }
			public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add((text, -1, handler)); return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add((text, -2, handler)); return this; }
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add((text, -3, handler)); return this; }
			public AlertDialog Create()
			{
				var message = new TextView(dialog.Context) { Id = Android.Resource.Id.Message, Text = dialog.Message };
				dialog.Content.AddView(message);
				return dialog;
			}
			public AlertDialog Show()
			{
				Create().Show();
				return dialog;
			}
		}
	}

	public class ProgressDialog : Dialog
	{
		string title, message;
		ProgressDialog(Context context) : base(context) { }
		/// <summary>
		/// The indeterminate flag is ignored, where Android sets the progress style from it.
		/// </summary>
		public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
		{
			var dialog = new ProgressDialog(context) { title = title, message = message };
			dialog.Show();
			return dialog;
		}
		internal override string Describe() => $"progress: {title} {message}".TrimEnd();
	}

	public class PendingIntent : Java.Lang.Object
	{
		PendingIntent(Context context, Intent intent) { Context = context; Intent = intent; }
		internal Context Context { get; }
		internal Intent Intent { get; }
		/// <summary>
		/// requestCode and flags are ignored and a new object is returned on each call, whereas
		/// Android matches an existing pending intent by them and, with UpdateCurrent, updates its
		/// extras.
		/// </summary>
		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);
	}

	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 0x8000000 }

	[Flags]
	public enum NotificationDefaults { All = -1 }

	public class Notification : Java.Lang.Object
	{
		internal string Title, Text, Ticker, BigText;
		internal PendingIntent ContentIntent;

		public override string ToString() => $"{Title}: {BigText ?? Text}";

		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification();
			public Builder(Context context) { }
			public Builder SetContentTitle(string title) { notification.Title = title; return this; }
			public Builder SetContentText(string text) { notification.Text = text; return this; }
			/// <summary>
			/// The icon, auto-cancel, time and defaults setters return the builder without keeping
			/// the value, unlike Android, which stores each on the notification.
			/// </summary>
			public Builder SetSmallIcon(int icon) => this;
			public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
			public Builder SetAutoCancel(bool autoCancel) => this;
			public Builder SetWhen(long when) => this;
			public Builder SetTicker(string ticker) { notification.Ticker = ticker; return this; }
			public Builder SetDefaults(NotificationDefaults defaults) => this;
			public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
			/// <summary>
			/// Copies the style's text at this call, so a BigText set on the style afterwards is
			/// lost, unlike Android, which keeps the style and reads it at build.
			/// </summary>
			public Builder SetStyle(BigTextStyle style) { notification.BigText = style.Text; return this; }
			public Notification Build() => notification;
		}

		public class BigTextStyle : Java.Lang.Object
		{
			internal string Text;
			public BigTextStyle BigText(string text) { Text = text; return this; }
		}
	}

	/// <summary>Notifications are recorded by the host, which can open their intent.</summary>
	public class NotificationManager : Java.Lang.Object
	{
		/// <summary>
		/// Hands the notification to the host rather than posting it to the status bar.
		/// </summary>
		public void Notify(int id, Notification notification) => AndroidHost.Phone.Notify(id, notification);
	}
}
