// Stand-in for Android.OS: bundles of extras and the UI thread's handler.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
		public Bundle() { }
		public bool ContainsKey(string key) => Values.ContainsKey(key);
		public ICollection<string> KeySet() => Values.Keys;
		/// <summary>
		/// A bool or double comes back as a Java.Lang.String of its invariant text, not as the
		/// Java.Lang.Boolean or Double Android gives.
		/// </summary>
		public Java.Lang.Object Get(string key) => Values.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? (v == null ? null : new Java.Lang.String(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))) : null;
		public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;
		public void PutString(string key, string value) => Values[key] = value;
		public bool GetBoolean(string key) => GetBoolean(key, false);
		public bool GetBoolean(string key, bool defaultValue) => Values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;
		public void PutBoolean(string key, bool value) => Values[key] = value;
		public void PutDouble(string key, double value) => Values[key] = value;
		public double GetDouble(string key, double defaultValue) => Values.TryGetValue(key, out var v) && v is double d ? d : defaultValue;
		public void PutStringArrayList(string key, IList<string> value) => Values[key] = value;
		public IList<string> GetStringArrayList(string key) => Values.TryGetValue(key, out var v) ? v as IList<string> : null;
		public void PutAll(Bundle other) { foreach (var entry in other.Values) Values[entry.Key] = entry.Value; }
	}

	/// <summary>Posts work to the UI thread; delays run on the host's clock.</summary>
	public class Handler : Java.Lang.Object
	{
		public Handler() { }
		public bool PostDelayed(Action action, long delayMillis) { AndroidHost.Phone.Post(action, delayMillis); return true; }
	}
}
