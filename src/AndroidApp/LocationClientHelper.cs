/*
 * Wraps a Google Play services location client for one Android context and answers distance and
 * last-position lookups from it. The constructor builds the client with this object as its
 * connection and failure callbacks, and Connect starts an asynchronous connection. OnConnected
 * then signals a ManualResetEvent, and each lookup waits on that event for up to five seconds
 * before reading the client's last known location. RequestHighAccuracy only sets a flag, and the
 * updates are requested once the connection comes up. Static members check whether location
 * providers are on, prompt the user to enable them, and hold a process-wide fixed display location
 * that overrides the device position; a small network helper reports whether an active network is
 * connected.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Widget;
using Galratec.Common;
using Galratec.Core.Helpers;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
    public class LocationClientHelper : Java.Lang.Object,
        IGooglePlayServicesClientConnectionCallbacks, IGooglePlayServicesClientOnConnectionFailedListener, Android.Gms.Common.Apis.IGoogleApiClientConnectionCallbacks, Android.Gms.Common.Apis.IGoogleApiClientOnConnectionFailedListener, ILocationListener, IDisposable
    {
        // Wait time used to allow us to reconnect to the google play app -- let up to 5 seconds max
        const int MaxReconnectWaitMilliseconds = 5000;

        #region Fields
        /// <summary>
        /// Kept so OnConnectionFailed can show its error dialog against the same context the client
        /// was built with.
        /// </summary>
        Context context;
        /// <summary>
        /// Stays null if the constructor threw; every instance method checks for null first and
        /// then does nothing or returns a placeholder.
        /// </summary>
        LocationClient locationClient;
        /// <summary>
        /// Set by Dispose so the async lookups return placeholders straight away instead of
        /// touching a client that is being torn down.
        /// </summary>
        bool isDisposed;
        private Android.Gms.Common.Apis.IGoogleApiClient _googleApiClient;
        /// <summary>
        /// True from RequestHighAccuracy until StopHighAccuracy removes the updates; OnConnected
        /// reads it, so a request made before connecting takes effect when the connection arrives.
        /// </summary>
        bool isHighAccuracy;
        /// <summary>
        /// Starts unsignalled, is set in OnConnected and reset on disconnect; being manual-reset,
        /// it releases every waiting lookup at once and stays set for later callers.
        /// </summary>
        ManualResetEvent connectedEvent = new ManualResetEvent(false);

        /// <summary>
        /// Static, so the fixed location is shared by all instances and outlives any one helper.
        /// </summary>
        static LatLng _fixedDataDisplayLocation;
        static string _fixedDataDisplayLocationName;
        #endregion

        #region Constructors/Disposer
        public LocationClientHelper(Context context)
        {
            try
            {
                this.context = context;
                // Only creates the client; nothing connects until Connect is called, and a failure
                // here is shown and logged, leaving locationClient null.
                locationClient = new LocationClient(context, this, this);

            }
            catch (System.Exception ex)
            {
                ErrorHelper.DisplayAndLogException(context, "Error creating location service", ex);
            }
        }
        #endregion

        #region Public Static Methods
        public static bool IsLocationServicesEnabled(Context context)
        {
            LocationManager locationManager = context.GetSystemService(Context.LocationService) as LocationManager;

            bool gpsEnabled = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
            bool networkEnabled = locationManager.IsProviderEnabled(LocationManager.NetworkProvider);

            // Either provider is enough: GPS off with network on still returns true.
            return gpsEnabled || networkEnabled;
        }
        #endregion

        #region Private Static Methods

        public static void ShowLocationSettings(Activity activity)
        {
            // Opens the system location settings screen without waiting for a result, so callers
            // must check the providers again afterwards.
            activity.StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
        }

        /// <summary>
        /// Resolves true only when location is already enabled; every path that shows a dialog
        /// resolves false, whatever the user picks, so the caller must re-check later.
        /// </summary>
        public static Task<bool> CheckEnabledAndShowMessageIfNot(Activity activity)
        {
            var locationEnabledSource = new TaskCompletionSource<bool>();

            if (IsLocationServicesEnabled(activity))
            {
                // if Location Services are all turned on, we are good to go    
                locationEnabledSource.TrySetResult(true);
            }
            else if (GetOneTimeMessageHasBeenSeen(activity))
            {
                // if the one time message has been seen, just show a recurring message
                ShowRecurringMessage(activity)
                    .ContinueOnCurrentThread((t2) =>
                    {
                        locationEnabledSource.TrySetResult(false);
                    });
            }
            else
            {
                // if location is not enabled and the one-time message has not be seen, show 
                // the one-time message.  If no location is enabled after that message, show the
                // recurring message
                ShowOneTimeMessage(activity)
                    .ContinueOnCurrentThread((t) =>
                    {
                        // The flag is saved before the result is examined, so the one-time message
                        // is never repeated, whichever way the dialog closed.
                        SetOneTimeMessageHasBeenSeen(activity, true);
                        var result = t.Result;
                        // A true result ends the chain, and a false result shows the recurring
                        // message at once, so a single call shows at most two dialogs.
                        if (result)
                        {
                            locationEnabledSource.TrySetResult(false);
                        }
                        else
                        {
                            ShowRecurringMessage(activity)
                                .ContinueOnCurrentThread((t2) =>
                                {
                                    locationEnabledSource.TrySetResult(false);
                                });
                        }
                    });
            }

            return locationEnabledSource.Task;
        }

        private static Task<bool> ShowOneTimeMessage(Activity activity)
        {
            // The final callback opens location settings; the same callback is used by
            // ShowRecurringMessage, and only the localized items differ.
            return ErrorHelper.DisplayStyledAlertDialog(activity, Localized.GetLocaleItem(24), $"{Localized.GetLocaleItem(27)}{Localized.GetLocaleItem(25)}", Localized.GetLocaleItem(38), null, Localized.GetLocaleItem(28), () =>
            {
                ShowLocationSettings(activity);
            });
        }

        private static Task<bool> ShowRecurringMessage(Activity activity)
        {
            return ErrorHelper.DisplayStyledAlertDialog(activity, Localized.GetLocaleItem(29), $"{Localized.GetLocaleItem(30)}{Localized.GetLocaleItem(36)}", Localized.GetLocaleItem(31), null, Localized.GetLocaleItem(28), () =>
            {
                ShowLocationSettings(activity);
            });
        }

        static bool GetOneTimeMessageHasBeenSeen(Context context)
        {
            bool val = false;
            using (ISharedPreferences prefs = PreferenceManager.GetSharedPreferences(context))
            {
                // Defaults to false when the key has never been written, so a fresh install sees
                // the one-time message first.
                val = prefs.GetBoolean("LocationNotEnabledOneTimeMessageHasBeenSeen", false);
            }
            return val;
        }

        static void SetOneTimeMessageHasBeenSeen(Context context, bool newValue)
        {
            using (ISharedPreferences prefs = PreferenceManager.GetSharedPreferences(context))
            {
                // Uses the same key string as the getter; the two must match or the one-time
                // message would show on every call.
                PreferenceManager.PutSingleValue(prefs, "LocationNotEnabledOneTimeMessageHasBeenSeen", newValue);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Marks that high accuracy is wanted; it will be requested when we connect.
        /// </summary>
        public void RequestHighAccuracy()
        {
            isHighAccuracy = true;
        }

        /// <summary>
        /// Requests updates every 5000 ms at high-accuracy priority with this object as listener;
        /// the updates are discarded by the empty OnLocationChanged, and lookups read LastLocation
        /// instead.
        /// </summary>
        void DoStartHighAccuracy()
        {
            if (locationClient == null)
            {
                return;
            }

            LocationRequest request = new LocationRequest();
            request.SetPriority(LocationRequest.PriorityHighAccuracy);
            request.SetInterval(5 * 1000);

            locationClient.RequestLocationUpdates(request, this);
        }

        public void StopHighAccuracy()
        {
            // Does nothing unless updates were requested; clearing the flag also means a reconnect
            // will not restart them until RequestHighAccuracy is called again.
            if (locationClient == null || !isHighAccuracy)
            {
                return;
            }

            locationClient.RemoveLocationUpdates(this);
            isHighAccuracy = false;
        }

        public void Connect()
        {
            if (locationClient != null)
                locationClient.Connect();
        }

        public void Disconnect()
        {
            if (locationClient != null)
            {
                // Updates are removed while the client is still connected, and the event is reset
                // before disconnecting so new lookups wait instead of reading a closing client.
                StopHighAccuracy();
                connectedEvent.Reset();
                locationClient.Disconnect();
            }
        }
        #endregion

        #region GooglePlayServicesClient/LocationClient Callbacks
        public void OnConnected(Bundle p0)
        {
            // Signalled before updates are started so lookups blocked in WaitOne are released as
            // soon as the connection exists.
            connectedEvent.Set();

            if (isHighAccuracy)
            {
                DoStartHighAccuracy();
            }
        }

        public void OnConnectionSuspended(int p0)
        {
        }

        public void OnDisconnected()
        {
            // Resetting here makes later lookups wait again, up to the limit, for the next
            // connection.
            connectedEvent.Reset();
        }

        #endregion

        /// <summary>
        /// Declared with new, so it runs only when called through a LocationClientHelper reference;
        /// a call through a Java.Lang.Object reference goes to the base Dispose. isDisposed is set
        /// first so lookups starting now return placeholders.
        /// </summary>
        public new void Dispose()
        {
            isDisposed = true;

            if (locationClient != null && locationClient.IsConnected)
            {
                Disconnect();
            }

            base.Dispose();

            connectedEvent.Dispose();
        }

        public void OnConnectionFailed(ConnectionResult connectionResult)
        {
            // Turns the Play services error code into readable text for the dialog.
            string error = GooglePlayServicesUtil.GetErrorString(connectionResult.ErrorCode);
            ErrorHelper.DisplayAndLogErrorMessage(context, context.GetString(Resource.String.mb_error_location), error);
        }

        public Task<string> GetSpecDistanceFormattedAsync(IndexedPost post)
        {
            return this.GetSpecDistanceFormattedAsync(post.GeoPoint.Lat, post.GeoPoint.Lon);
        }

        public Task<string> GetSpecDistanceFormattedAsync(Spec spec)
        {
            return this.GetSpecDistanceFormattedAsync(spec.GeoPoint.Latitude, spec.GeoPoint.Longitude);
        }

        /// <summary>
        /// Null or disposed clients give "--" at once; a connected client is read on the caller's
        /// thread; otherwise the work goes to Task.Run because the internal method can block up to
        /// five seconds waiting for a connection.
        /// </summary>
        public Task<string> GetSpecDistanceFormattedAsync(double latitude, double longitude)
        {
            Task<string> distanceFormatted;
            if (locationClient == null || isDisposed)
            {
                distanceFormatted = Task.FromResult("--");
            }
            else if (locationClient.IsConnected)
            {
                distanceFormatted = Task.FromResult(this.GetSpecDistanceFormattedInternal(latitude, longitude));
            }
            else
            {
                distanceFormatted = Task.Run(() => this.GetSpecDistanceFormattedInternal(latitude, longitude));
            }

            return distanceFormatted;
        }

        string GetSpecDistanceFormattedInternal(double latitude, double longitude)
        {
            string distanceFormatted = "--";
            // Constant text attached to any logged exception from this lookup.
            string retriedLogMessage = "Reconnect not tried";

            Location lastLocation;
            try
            {
                if (locationClient != null)
                {
                    // Wait until we are connected.  Since we are asynchronously connecting on startup, the first time we get called we'll wait for connection, up to the limit
                    connectedEvent.WaitOne(MaxReconnectWaitMilliseconds);

                    if (locationClient.IsConnected)
                    {                        
                        lastLocation = locationClient.LastLocation;
                            
                        if (lastLocation != null)
                        {
                            float[] results = new float[1];
                            // With a one-element array only results[0], the distance in meters, is
                            // filled; bearings would need a longer array.
                            Android.Locations.Location.DistanceBetween(lastLocation.Latitude, lastLocation.Longitude, latitude, longitude, results);
                            float distanceMeters = results[0];
                            distanceFormatted = GeocodeFormattingHelper.FormatDistanceForDisplay(distanceMeters);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorHelper.LogException(ex, retriedLogMessage);
            }

            // "--" is returned when the client stays disconnected, has no fix yet, or the lookup
            // threw.
            return distanceFormatted;
        }

        public Task<LatLng> GetLastLocationAsync()
        {
            Task<LatLng> lastLocationTask;
            // Same three-way split as GetSpecDistanceFormattedAsync, with
            // Constants.DefaultMapPosition as the placeholder.
            if (locationClient == null || isDisposed)
            {
                lastLocationTask = Task.FromResult(Constants.DefaultMapPosition);
            }
            else if (locationClient.IsConnected)
            {
                lastLocationTask = Task.FromResult(this.GetLastLocationInternal());
            }
            else
            {
                lastLocationTask = Task.Run(() => this.GetLastLocationInternal());
            }

            return lastLocationTask;
        }

        /// <summary>
        /// Returns the last location; if location is not in specified areas, it returns the default location.
        /// </summary>
        public async Task<LatLng> GetLastValidLocationAsync()
        {
            LatLng lastLocationPosition = await GetLastLocationAsync();
            // GetLastLocationAsync already substitutes the default when there is no fix; this adds
            // the coverage-area check on top.
            if (!GeocodeHelper.IsValidPosition(lastLocationPosition))
            {
                LogHelper.Debug($"Location {lastLocationPosition.Latitude}/{lastLocationPosition.Longitude} is outside coverage area using default location {Constants.DefaultMapPosition.Latitude}/{Constants.DefaultMapPosition.Longitude}");
                lastLocationPosition = Constants.DefaultMapPosition;
            }

            return lastLocationPosition;
        }

        LatLng GetLastLocationInternal()
        {
            LatLng latLng = null;
            try
            {
                if (locationClient != null)
                {
                    // Wait until we are connected.  Since we are asynchronously connecting on startup, the first time we get called we'll wait for connection, up to the limit
                    connectedEvent.WaitOne(MaxReconnectWaitMilliseconds);

                    if (locationClient.IsConnected)
                    {
                        var lastLocation = locationClient.LastLocation;

                        if (lastLocation != null)
                        {
                            latLng = new LatLng(lastLocation.Latitude, lastLocation.Longitude);
                            LogLocation("LastLocation:", lastLocation);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.LogException(ex);
            }

            // The default position covers a missing fix, a failed connection and a caught
            // exception alike.
            return latLng ?? Constants.DefaultMapPosition;
        }

        public async Task<LatLng> GetDataDisplayLocationAsync()
        {
            // A fixed location set through SetFixedDisplayLocation wins over the device location
            // and needs no client at all.
            LatLng dataDisplayLocation = IsUsingFixedDataDisplayLocation ? _fixedDataDisplayLocation : await this.GetLastLocationAsync();
            return dataDisplayLocation;
        }


        public static void SetFixedDisplayLocation(LatLng dataDisplayLocation, string locationName)
        {
            _fixedDataDisplayLocation = dataDisplayLocation;
            _fixedDataDisplayLocationName = locationName;
            // The flag is set last, after both values are stored.
            IsUsingFixedDataDisplayLocation = true;
        }

        public static void ClearDataDisplayLocation()
        {
            // Only the flag is cleared; the old values stay but are hidden, since
            // FixedDataDisplayLocationName returns null while the flag is false.
            IsUsingFixedDataDisplayLocation = false;
        }

        public static bool IsUsingFixedDataDisplayLocation { get; private set; }

        public static string FixedDataDisplayLocationName
        {
            get
            {
                return IsUsingFixedDataDisplayLocation ? _fixedDataDisplayLocationName : null;
            }
        }

        public static DateTime GetLocationDateTime(Location loc)
        {
            var epochStart = new DateTime(1970, 1, 1, 0,0,0,DateTimeKind.Utc);
            // Location.Time is milliseconds since the Unix epoch in UTC: a Time of 86,400,000
            // gives 2 January 1970 00:00 UTC.
            var locCalc = epochStart.AddMilliseconds(loc.Time);
            return locCalc;
        }

        public static void LogLocation(string label, Location loc)
        {
            var dateTimeCalc = GetLocationDateTime(loc);
            // Whole seconds since the fix was taken: a fix 2.6 seconds old gives 3.
            var secondsSince = Math.Round((DateTime.UtcNow - dateTimeCalc).TotalSeconds);
            string log = $"Geopoint:{loc.Latitude}/{loc.Longitude} Acc:{loc.Accuracy}meters Time:{dateTimeCalc} SecondsSince:{secondsSince}";
        }

        public void OnLocationChanged(Location location)
        {
        }




    }


    /// <summary>
    /// Uses the application context, so it needs no constructor arguments and can be created
    /// anywhere.
    /// </summary>
    class AndroidNetworkHelper : IPlatformNetworkHelper
    {
        public AndroidNetworkHelper()
        {
        }

        #region IPlatformNetworkHelper Members

        public bool IsNetworkConnected
        {
            get
            {
                // use ConnectivityManager to get the network availability
                Android.Net.ConnectivityManager connectivity = (Android.Net.ConnectivityManager)Android.Net.ConnectivityManager.FromContext(Android.App.Application.Context);
                Android.Net.NetworkInfo networkInfo = connectivity.ActiveNetworkInfo;
                // False when there is no active network at all, as well as when one exists but is
                // not connected.
                return !(networkInfo == null) && networkInfo.IsConnected;
            }
        }
        #endregion
    }
}
