/*
 * Converts coordinates into display addresses, localities and structured post locations through
 * the Android Geocoder, and checks whether a position lies inside a fixed latitude and longitude
 * box. Each public async lookup moves the blocking Geocoder call onto a thread-pool thread with
 * Task.Run. The private workers request at most one address and fall back to a default value when
 * no result or field comes back. Those workers throw when no Geocoder service is present, so the
 * returned task faults instead of yielding the default. GetUserMapPosition reads the passive
 * provider's last known location and otherwise uses a configured map position.
 */
using System;
using System.Threading.Tasks;
using Android.Runtime;
using Android.App;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Galratec.Core.Models;
using Galratec.Core.Helpers;
using Android.Content;
using Android.Widget;
using Parse;

namespace Galratec.AndroidApp
{
    /// <summary>
    /// Reusable helper class for geocode operations and resources
    /// </summary>
    internal static class GeocodeHelper
    {
        /// <summary>
        /// Only the first geocoder match is used, so only one is requested.
        /// </summary>
        private const int MAX_ADDRESSES = 1;
        private const string DEFAULT_DISPLAY_ADDRESS = "Unable to resolve address";
        public const string DEFAULT_LOCALITY = "Nearby";

        /// <summary>
        /// Fallback location with a placeholder street and every other field unset; it is a shared
        /// mutable static, and GetPostLocationInternal returns this same instance when the lookup
        /// finds nothing.
        /// </summary>
        public static IndexedPost.PostLocation DefaultPostLocation = new IndexedPost.PostLocation()
        {
            Street = "---"
        };

        /// <summary>
        /// A stored address is returned directly with no lookup; otherwise the reverse lookup runs
        /// on a worker thread inside TaskHelper.RunWithRetry, a wrapper the other overloads do not
        /// use.
        /// </summary>
        public static Task<string> GetDisplayAddressAsync(Context context, Spec spec)
        {
            return !string.IsNullOrWhiteSpace(spec.Address) 
                   ? Task.FromResult<string>(spec.Address)
                   : TaskHelper.RunWithRetry(() => Task.Run(() => GetDisplayAddressInternal(context, spec.GeoPoint.Latitude, spec.GeoPoint.Longitude)));
        }
        
        public static Task<string> GetDisplayAddressAsync(Context context, double lat, double lng)
        {
            return Task.Run(() => GetDisplayAddressInternal(context, lat, lng));
        }

        public static Task<string> GetLocalityAsync(Context context, double lat, double lng)
        {
            return Task.Run(() => GetLocalityInternal(context, lat, lng));
        }

        public static Task<IndexedPost.PostLocation> GetPostLocationAsync(Context context, double lat, double lng)
        {
            return Task.Run(() => GetPostLocationInternal(context, lat,lng));
        }

        private static IndexedPost.PostLocation GetPostLocationInternal(Context context, double lat, double lng)
        {
            var location = DefaultPostLocation;

            if (Geocoder.IsPresent)
            {
                var geocoder = new Geocoder(context);

                // GetFromLocation blocks while it resolves, which is why every public wrapper runs
                // these workers inside Task.Run.
                var addresses = geocoder.GetFromLocation(lat, lng, MAX_ADDRESSES);

                if (addresses != null && addresses.Count > 0)
                {
                    var address = addresses[0];

                    // Fields copied from the first match may still be null; the default object
                    // covers only the case of no match at all.
                    location = new IndexedPost.PostLocation()
                    {
                        Street = address.GetAddressLine(0),
                        City = address.Locality,
                        State = address.AdminArea,
                        Country = address.CountryName,
                        Neighborhood = address.SubLocality
                    };
                }
            }
            else
                throw new System.Exception("The Geocoder Service is not available on this device");

            return location;
        }

        private static string GetDisplayAddressInternal(Context context, double lat, double lng)
        {
            var displayAddress = DEFAULT_DISPLAY_ADDRESS;
            if (Geocoder.IsPresent)
            {
                var geocoder = new Geocoder(context);

                var addresses = geocoder.GetFromLocation(lat, lng, MAX_ADDRESSES);

                if (addresses != null && addresses.Count > 0)
                {
                    var address = addresses[0];
                    displayAddress = address.GetAddressLine(0);
                    // A match with no first address line still yields the fallback text.
                    if (displayAddress == null)
                        displayAddress = DEFAULT_DISPLAY_ADDRESS;
                }
            }
            else
                throw new System.Exception("The Geocoder Service is not available on this device");

            return displayAddress;
        }

     
        private static string GetLocalityInternal(Context context, double lat, double lng)
        {
            var locality = DEFAULT_LOCALITY;

            if (Geocoder.IsPresent)
            {
                var geocoder = new Geocoder(context);

                var addresses = geocoder.GetFromLocation(lat, lng, MAX_ADDRESSES);

                if (addresses != null && addresses.Count > 0)
                {
                    var address = addresses[0];
                    // When the match has no locality, the Nearby default is kept.
                    locality = address.Locality;
                    if (locality == null)
                        locality = DEFAULT_LOCALITY;
                }
            }
            else
                throw new System.Exception("The Geocoder Service is not available on this device");

            return locality;
        }

        public static LatLng GetUserMapPosition(Context context)
        {
            var defaultPosition = Constants.DefaultMapPosition;

            var locationManager = LocationManager.FromContext(context);

            // The passive provider returns the last fix obtained by any other request without
            // starting a new one; when there is none, a toast explains that the default position
            // is used.
            var location = locationManager.GetLastKnownLocation(LocationManager.PassiveProvider);

            if (location != null)
                defaultPosition = new LatLng(location.Latitude, location.Longitude);
            else
                Toast.MakeText(context, "Last Known Location not available - using default", ToastLength.Long).Show();

            return defaultPosition;
        }

        /// <summary>
        /// We want ot prevent the search for Location for being set outside the useful bounds
        /// </summary>
        /// <returns>true if the position is a valid location position, false if it is outside the useful bounds</returns>
        public static bool IsValidPosition(LatLng position)
        {
            return IsValidPosition(position.Latitude, position.Longitude);
        }

        public static bool IsValidPosition(ParseGeoPoint position)
        {
            return IsValidPosition(position.Latitude, position.Longitude);
        }

        /// <summary>
        /// Inclusive bounding box: for example 37.78, -122.41 passes, while latitude 37.70 lies
        /// below the lower bound and fails; both other overloads only unpack their coordinates into
        /// this one.
        /// </summary>
        public static bool IsValidPosition(double latitude, double longitude)
        {
            return latitude >= 37.748843 &&
                    latitude <= 37.811603 &&
                    longitude >= -122.464262 &&
                    longitude <= -122.375906;
        }
    }
}
