// Stand-in for Android.Content: contexts, intents, shared preferences, resources and package info.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0 }

	[Flags]
	public enum ActivityFlags { ClearTask = 0x8000, ClearTop = 0x4000000, NewTask = 0x10000000 }

	public class Context : Java.Lang.Object
	{
		public const string LayoutInflaterService = "layout_inflater";
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";
		public const string LocationService = "location";
		public const string ConnectivityService = "connectivity";

		public virtual Context ApplicationContext => AndroidHost.Phone.Application;
		public virtual string PackageName => AndroidHost.Phone.PackageName;
		public Res.Resources Resources => AndroidHost.Phone.Resources;
		public Res.AssetManager Assets { get; } = new Res.AssetManager();
		public PM.PackageManager PackageManager { get; } = new PM.PackageManager();
		public Res.Resources.Theme Theme { get; } = new Res.Resources.Theme();

		public string GetString(int resId) => Resources.GetString(resId);

		public virtual Java.Lang.Object GetSystemService(string name) => AndroidHost.Phone.SystemService(this, name);

		public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => AndroidHost.Phone.Preferences(name);

		public virtual void StartActivity(Intent intent) => AndroidHost.Phone.StartActivity(this, intent, null);

		public void StartActivity(Type activityType) => StartActivity(new Intent(this, activityType));
	}

	public class ContextWrapper : Context { }

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		Bundle extras;

		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		/// <summary>
		/// The context is ignored and Component holds the class Type itself, whereas
		/// Xamarin.Android's Intent.Component is a ComponentName built from the context's package
		/// and class.
		/// </summary>
		public Intent(Context context, Type type) { Component = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; set; }
		public string Package { get; set; }
		/// <summary>The activity, service or receiver class the intent names.</summary>
		public Type Component { get; set; }
		public ActivityFlags Flags { get; set; }
		public Bundle Extras => extras;

		Bundle Put() => extras ?? (extras = new Bundle());

		public Intent SetAction(string action) { Action = action; return this; }
		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public Intent SetPackage(string package) { Package = package; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtra(string name, string value) { Put().PutString(name, value); return this; }
		public Intent PutExtra(string name, double value) { Put().PutDouble(name, value); return this; }
		public Intent PutExtras(Bundle values) { Put().PutAll(values); return this; }
		public Intent PutStringArrayListExtra(string name, IList<string> value) { Put().PutStringArrayList(name, value); return this; }
		public string GetStringExtra(string name) => extras?.GetString(name);
		public double GetDoubleExtra(string name, double defaultValue) => extras != null ? extras.GetDouble(name, defaultValue) : defaultValue;
		public bool GetBooleanExtra(string name, bool defaultValue) => extras != null && extras.ContainsKey(name) ? extras.GetBoolean(name) : defaultValue;
		public IList<string> GetStringArrayListExtra(string name) => extras?.GetStringArrayList(name);

		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent(ActionChooser);
			chooser.Put().Values[ExtraIntent] = target;
			chooser.Put().PutString("android.intent.extra.TITLE", title);
			return chooser;
		}

		/// <summary>
		/// Gives the component's class name or the non-null action, data, type, text extra and
		/// wrapped intent joined by spaces, unlike Android's Intent.toString, which prints an
		/// "Intent { ... }" summary.
		/// </summary>
		public override string ToString() =>
			Component?.Name ?? string.Join(" ", new[] { Action, Data?.ToString(), Type, GetStringExtra(ExtraText), extras?.Get(ExtraIntent)?.ToString() }.Where(part => part != null));
	}

	public interface ISharedPreferences : IDisposable
	{
		bool GetBoolean(string key, bool defValue);
		int GetInt(string key, int defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : IDisposable
	{
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		bool Commit();
	}

	public interface IDialogInterface
	{
		void Dismiss();
	}

	public interface IDialogInterfaceOnCancelListener { }

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}

	public class BroadcastReceiver : Java.Lang.Object
	{
		public virtual void OnReceive(Context context, Intent intent) { }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Portrait = 1 }

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		/// <summary>
		/// Package name and flags are ignored and the host's version name is always returned,
		/// unlike Android, which throws NameNotFoundException for a package that is not installed.
		/// </summary>
		public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo { VersionName = AndroidHost.Phone.VersionName };
	}
}

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object { }

	public class AssetManager : Java.Lang.Object { }

	public class TypedArray : Java.Lang.Object
	{
		/// <summary>
		/// Always gives the default here, unlike Android, which returns the attribute's dimension
		/// when it is set.
		/// </summary>
		public int GetDimensionPixelSize(int index, int defValue) => defValue;
		public void Recycle() { }
	}

	public class Resources : Java.Lang.Object
	{
		readonly Func<string, string, string> lookup;
		readonly Func<int, (string type, string name)> names;

		internal Resources(Func<string, string, string> lookup, Func<int, (string, string)> names)
		{
			this.lookup = lookup;
			this.names = names;
		}

		string Value(int id, string type)
		{
			var (kind, name) = names(id);
			var value = kind == null ? null : lookup(type, name);
			if (value == null)
				throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
			return value;
		}

		public string GetString(int id) => Value(id, "string");
		public int GetInteger(int id) => int.Parse(Value(id, "integer"));
		/// <summary>
		/// Both always give 0 here, whereas Android resolves dimensions and identifiers.
		/// </summary>
		public int GetDimensionPixelSize(int id) => 0;
		public int GetIdentifier(string name, string defType, string defPackage) => 0;
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message) { }
		}

		public class Theme : Java.Lang.Object
		{
			public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray();
		}
	}
}
