// Stand-in for Google Play Services: always available; the fused location client reports the device's
// position from ANDROID_LOCATION (no fix when unset); maps keep their markers and camera for the host's
// report, and the host's input taps the map or a marker.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
		public int ErrorCode { get; }
	}

	public static class GooglePlayServicesUtil
	{
		/// <summary>
		/// Always reports success, unlike Google Play Services, which checks the installed services
		/// and can report them missing or out of date.
		/// </summary>
		public static int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
		public static string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "SERVICE_MISSING";
		public static Dialog GetErrorDialog(int errorCode, Activity activity, int requestCode, IDialogInterfaceOnCancelListener cancelListener) =>
			new AlertDialog.Builder(activity).SetMessage(GetErrorString(errorCode)).Create();
	}

	public class GooglePlayServicesNotAvailableException : Exception { }

	public interface IGooglePlayServicesClientConnectionCallbacks
	{
		void OnConnected(Bundle connectionHint);
		void OnDisconnected();
	}

	public interface IGooglePlayServicesClientOnConnectionFailedListener
	{
		void OnConnectionFailed(ConnectionResult result);
	}
}

namespace Android.Gms.Common.Apis
{
	public interface IGoogleApiClient { }

	public interface IGoogleApiClientConnectionCallbacks
	{
		void OnConnected(Bundle connectionHint);
		void OnConnectionSuspended(int cause);
	}

	public interface IGoogleApiClientOnConnectionFailedListener
	{
		void OnConnectionFailed(Android.Gms.Common.ConnectionResult result);
	}
}

namespace Android.Gms.Location
{
	using Android.Gms.Common;

	public interface ILocationListener
	{
		void OnLocationChanged(Android.Locations.Location location);
	}

	public class LocationRequest : Java.Lang.Object
	{
		public const int PriorityHighAccuracy = 100;
		/// <summary>
		/// Priority and interval are ignored in this stub, unlike the real request, which stores
		/// them to shape how updates are delivered.
		/// </summary>
		public LocationRequest SetPriority(int priority) => this;
		public LocationRequest SetInterval(long millis) => this;
	}

	/// <summary>Connects at once; its last location is the device's (ANDROID_LOCATION).</summary>
	public class LocationClient : Java.Lang.Object
	{
		readonly IGooglePlayServicesClientConnectionCallbacks callbacks;

		public LocationClient(Context context, IGooglePlayServicesClientConnectionCallbacks callbacks, IGooglePlayServicesClientOnConnectionFailedListener failed)
		{
			this.callbacks = callbacks;
		}

		public bool IsConnected { get; private set; }
		public Android.Locations.Location LastLocation => IsConnected ? Android.Locations.Location.FromSetting() : null;

		public void Connect()
		{
			if (IsConnected)
				return;
			IsConnected = true;
			// OnConnected runs synchronously inside Connect here, whereas the real client connects
			// asynchronously and calls back later.
			callbacks.OnConnected(null);
		}

		public void Disconnect() => IsConnected = false;

		public void RequestLocationUpdates(LocationRequest request, ILocationListener listener)
		{
			// Delivers at most one posted update and ignores the request, unlike the real client,
			// which keeps sending updates until they are removed.
			var location = LastLocation;
			if (location != null)
				AndroidHost.Phone.Post(() => listener.OnLocationChanged(location), 0);
		}

		public void RemoveLocationUpdates(ILocationListener listener) { }
	}
}

namespace Android.Gms.Maps
{
	using Android.Gms.Maps.Model;

	public static class MapsInitializer
	{
		public static void Initialize(Context context) { }
	}

	public class CameraUpdate : Java.Lang.Object
	{
		internal CameraUpdate(LatLng target, float zoom) { Target = target; Zoom = zoom; }
		internal LatLng Target { get; }
		internal float Zoom { get; }
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom);
	}

	public class UiSettings : Java.Lang.Object
	{
		public bool MyLocationButtonEnabled { get; set; } = true;
		public bool ZoomControlsEnabled { get; set; } = true;
		public bool ZoomGesturesEnabled { get; set; } = true;
		public bool ScrollGesturesEnabled { get; set; } = true;
		public bool TiltGesturesEnabled { get; set; } = true;
		public bool RotateGesturesEnabled { get; set; } = true;
	}

	public class GoogleMap : Java.Lang.Object
	{
		internal readonly List<Marker> Markers = new List<Marker>();
		public UiSettings UiSettings { get; } = new UiSettings();
		public bool MyLocationEnabled { get; set; }
		internal CameraUpdate Camera { get; private set; }

		public event EventHandler<MapClickEventArgs> MapClick;
		public event EventHandler<MarkerClickEventArgs> MarkerClick;

		public Marker AddMarker(MarkerOptions options)
		{
			var marker = new Marker(options);
			Markers.Add(marker);
			return marker;
		}

		public void AnimateCamera(CameraUpdate update) => Camera = update;

		/// <summary>
		/// The click's point is the camera target here, not the tapped position a real map reports.
		/// </summary>
		internal void Click() => MapClick?.Invoke(this, new MapClickEventArgs(Camera?.Target));

		internal void Click(Marker marker)
		{
			var args = new MarkerClickEventArgs(marker);
			MarkerClick?.Invoke(this, args);
		}

		internal string Describe() =>
			(Camera == null ? "camera unset" : $"camera {Camera.Target} zoom {Camera.Zoom}")
			+ string.Concat(Markers.Select((m, i) => $"\n marker {i}: {m.Position} {m.Title} icon {AndroidHost.Layouts.ResourceName(m.Icon)}"));

		public class MapClickEventArgs : EventArgs
		{
			public MapClickEventArgs(LatLng point) { Point = point; }
			public LatLng Point { get; }
		}

		public class MarkerClickEventArgs : EventArgs
		{
			public MarkerClickEventArgs(Marker marker) { Marker = marker; }
			public Marker Marker { get; }
		}
	}

	public class MapView : Android.Views.ViewGroup
	{
		public MapView(Context context) : base(context) { }
		public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public GoogleMap Map { get; } = new GoogleMap();
		/// <summary>
		/// These lifecycle calls do nothing here; the real MapView needs them forwarded from its
		/// activity or fragment.
		/// </summary>
		public void OnCreate(Bundle savedInstanceState) { }
		public void OnResume() { }
		public void OnPause() { }
		public void OnDestroy() { }
	}

	public class MapFragment : Android.App.Fragment
	{
		MapView view;
		public GoogleMap Map => (view ?? (view = new MapView(Activity))).Map;
		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState) =>
			view ?? (view = new MapView(Activity));
	}
}

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; }
		public double Longitude { get; }
		public override string ToString() => FormattableString.Invariant($"({Latitude:0.#####},{Longitude:0.#####})");
	}

	public class BitmapDescriptor : Java.Lang.Object
	{
		internal BitmapDescriptor(int resourceId) { ResourceId = resourceId; }
		internal int ResourceId { get; }
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(resourceId);
	}

	public class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Position;
		internal string Title;
		internal bool IsDraggable;
		internal BitmapDescriptor Icon;
		public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
		public MarkerOptions SetTitle(string title) { Title = title; return this; }
		public MarkerOptions Draggable(bool draggable) { IsDraggable = draggable; return this; }
		public MarkerOptions InvokeIcon(BitmapDescriptor icon) { Icon = icon; return this; }
	}

	public class Marker : Java.Lang.Object
	{
		static int count;
		internal Marker(MarkerOptions options)
		{
			Id = "m" + count++;
			Position = options.Position;
			Title = options.Title;
			Icon = options.Icon?.ResourceId ?? 0;
		}
		internal int Icon { get; }
		public string Id { get; }
		public LatLng Position { get; set; }
		public string Title { get; set; }
	}
}

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics : Java.Lang.Object
	{
		/// <summary>
		/// Returns a new object on every call, unlike the real GetInstance, which returns one
		/// shared instance.
		/// </summary>
		public static GoogleAnalytics GetInstance(Context context) => new GoogleAnalytics();
		public Tracker NewTracker(string trackingId) => new Tracker();
	}

	/// <summary>Sends analytics hits: the host records them.</summary>
	public class Tracker : Java.Lang.Object
	{
		public void Send(IDictionary<string, string> parameters) =>
			AndroidHost.Phone.Record("analytics", string.Join(" ", parameters.Select(p => p.Key + "=" + p.Value)));
	}
}
