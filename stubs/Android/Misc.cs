// Stand-in for the smaller Android namespaces the app uses: text, util, net, locations, provider, media,
// opengl, hardware, preferences and the framework's own resource ids. The device's location comes from
// the setting ANDROID_LOCATION ("lat,lon"), its address from ANDROID_ADDRESS; the network is connected.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;

namespace Android
{
	/// <summary>The framework's resource ids.</summary>
	public static class Resource
	{
		public static class Id
		{
			public const int Message = 16908299;
			public const int Home = 16908332;
		}

		public static class Attribute
		{
			public const int ActionBarSize = 16843499;
		}

		public static class Drawable
		{
			public const int ButtonDefault = 17301508;
		}
	}
}

namespace Android.Text
{
	public interface ISpanned : Java.Lang.ICharSequence { }

	class Spanned : Java.Lang.String, ISpanned
	{
		public Spanned(string text) : base(text) { }
	}

	public static class Html
	{
		/// <summary>The text of the HTML: line breaks kept, tags dropped, entities decoded.</summary>
		public static ISpanned FromHtml(string source)
		{
			// The result carries no spans: bold, links and the rest become plain text, and <p>
			// gives no blank line as Android's does; only <br> becomes a newline.
			var text = Regex.Replace(source ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
			return new Spanned(System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", "")));
		}
	}

	public interface IEditable : Java.Lang.ICharSequence { }

	public interface ITextWatcher
	{
		void AfterTextChanged(IEditable s);
		void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
		void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class TextPaint : Android.Graphics.Paint { }

	public class Layout : Java.Lang.Object
	{
		public int Height => 0;
		public void Draw(Android.Graphics.Canvas canvas) { }
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1 }

	public interface IAttributeSet
	{
		string GetAttributeValue(string namespaceUri, string name);
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		/// <summary>
		/// Density stays 1 unless set, so dp and px are equal here.
		/// </summary>
		public float Density { get; set; } = 1f;
	}

	public static class Log
	{
		public static int Debug(string tag, string message) => AndroidHost.Phone.Record("log", tag + ": " + message);
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri(string text) { this.text = text; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		/// <summary>
		/// Segments keep their percent-escapes here, where Android decodes them.
		/// </summary>
		public IList<string> PathSegments => new System.Uri(text, UriKind.RelativeOrAbsolute).IsAbsoluteUri
			? new System.Uri(text).AbsolutePath.Split('/').Where(s => s.Length > 0).ToList() : text.Split('/').Where(s => s.Length > 0).ToList();
		public override string ToString() => text;
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected => true;
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		public static ConnectivityManager FromContext(Context context) => new ConnectivityManager();
		public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
	}
}

namespace Android.Locations
{
	public class Location : Java.Lang.Object
	{
		public Location(string provider) { Provider = provider; }
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Accuracy { get; set; }
		public long Time { get; set; }

		/// <summary>Great-circle distance in metres into results[0].</summary>
		public static void DistanceBetween(double startLatitude, double startLongitude, double endLatitude, double endLongitude, float[] results)
		{
			double rad = Math.PI / 180;
			double dLat = (endLatitude - startLatitude) * rad, dLon = (endLongitude - startLongitude) * rad;
			double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(startLatitude * rad) * Math.Cos(endLatitude * rad) * Math.Pow(Math.Sin(dLon / 2), 2);
			// A sphere of radius 6371 km stands in for Android's ellipsoid, and only results[0] is
			// filled, not the bearings Android writes into a longer array.
			results[0] = (float)(6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
		}

		/// <summary>The device's position from ANDROID_LOCATION, or null when it has no fix.</summary>
		internal static Location FromSetting()
		{
			var parts = (Environment.GetEnvironmentVariable("ANDROID_LOCATION") ?? "").Split(',');
			if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
				|| !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
				return null;
			return new Location(LocationManager.GpsProvider) { Latitude = lat, Longitude = lon, Accuracy = 10, Time = AndroidHost.Phone.Now };
		}
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public const string PassiveProvider = "passive";
		public static LocationManager FromContext(Context context) => new LocationManager();
		/// <summary>
		/// The provider name is ignored: every provider is on exactly when ANDROID_LOCATION parses.
		/// </summary>
		public bool IsProviderEnabled(string provider) => Location.FromSetting() != null;
		public Location GetLastKnownLocation(string provider) => Location.FromSetting();
	}

	public class Address : Java.Lang.Object
	{
		internal string Street;
		public string GetAddressLine(int index) => index == 0 ? Street : null;
		public string Locality { get; set; }
		public string AdminArea { get; set; }
		public string CountryName { get; set; }
		public string SubLocality { get; set; }
	}

	/// <summary>The geocoder is present and finds the device's address, from the setting ANDROID_ADDRESS
	/// ("street|locality|admin area|country"); none when it is unset.</summary>
	public class Geocoder : Java.Lang.Object
	{
		public Geocoder(Context context) { }
		public static bool IsPresent => true;

		public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults)
		{
			var parts = Environment.GetEnvironmentVariable("ANDROID_ADDRESS")?.Split('|');
			return parts == null ? new List<Address>() : new List<Address> { new Address {
				// The coordinates and maxResults are ignored; the one address comes from the
				// setting.
				Street = parts[0], Locality = parts.ElementAtOrDefault(1), AdminArea = parts.ElementAtOrDefault(2), CountryName = parts.ElementAtOrDefault(3)
			} };
		}
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
	}
}

namespace Android.Media
{
	public enum Orientation { Normal = 1, Rotate180 = 3, Rotate90 = 6, Rotate270 = 8 }

	/// <summary>Pictures here carry no EXIF data: every one reads as upright.</summary>
	public class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		public ExifInterface(string filename) { }
		public int GetAttributeInt(string tag, int defaultValue) => defaultValue;
	}
}

namespace Android.Opengl
{
	public static class GLES10
	{
		public const int GlMaxTextureSize = 3379;
		/// <summary>
		/// Every parameter name reads as 4096.
		/// </summary>
		public static void GlGetIntegerv(int pname, int[] @params, int offset) => @params[offset] = 4096;
	}
}

namespace Android.Hardware
{
	public class Camera : Java.Lang.Object { }
}

namespace Android.Preferences
{
	// The app imports the namespace and names nothing of it (its own PreferenceManager is used).
	public static class PreferenceManager { }
}
