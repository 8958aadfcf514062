/*
 * Extension methods on GoogleMap that accept Parse geo points, indexed post geolocations or plain
 * coordinates and convert each one to a LatLng before adding a marker or moving the camera. The
 * overloads all funnel into a single LatLng version of each operation, so marker and camera
 * behaviour is defined in one place. AnimateCameraToMyLocation uses the passive provider's last
 * known fix, and when there is none it shows a toast and leaves the camera where it is.
 */
using Android.Gms.Maps;
using Android.Locations;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Widget;
using Galratec.Core.Models;
using Parse;

namespace Galratec.AndroidApp
{
    /// <summary>
    /// some reusable extension methods to help with the google map
    /// </summary>
    public static class GoogleMapExtensions
    {
        public static void AnimateCameraToMyLocation(this GoogleMap map, Context context, float zoomLevel)
        {
            var locationManager = LocationManager.FromContext(context);

            var location = locationManager.GetLastKnownLocation(LocationManager.PassiveProvider);

            if (location != null)
            {
                var cameraPosition = CameraUpdateFactory.NewLatLngZoom(
                    new LatLng(location.Latitude, location.Longitude), zoomLevel);
                map.AnimateCamera(cameraPosition);
            }
            else
                Toast.MakeText(context, "Last Known Location not available", ToastLength.Long).Show();
        }

        /// <summary>
        /// Converts the Parse point to a LatLng and delegates to the LatLng overload.
        /// </summary>
        public static Marker CreateMarker(this GoogleMap map, ParseGeoPoint position, string title, bool draggable, int iconResourceId)
        {
            return CreateMarker(map, new LatLng(position.Latitude, position.Longitude), title, draggable, iconResourceId);
        }

        public static Marker CreateMarker(this GoogleMap map, IndexedPost.Geolocation position, string title, bool draggable, int iconResourceId)
        {
            return CreateMarker(map, new LatLng(position.Lat, position.Lon), title, draggable, iconResourceId);
        }
        
        /// <summary>
        /// A null or blank title is left unset rather than set to an empty string; the marker icon
        /// is loaded from a drawable resource id.
        /// </summary>
        public static Marker CreateMarker(this GoogleMap map, LatLng position, string title, bool draggable, int iconResourceId)
        {
            var markerOptions = new MarkerOptions()
                .SetPosition(position)
                .Draggable(draggable);

            if (!string.IsNullOrWhiteSpace(title)) 
                markerOptions.SetTitle(title);

            markerOptions.InvokeIcon(BitmapDescriptorFactory.FromResource(iconResourceId));
            return map.AddMarker(markerOptions);
        }

        /// <summary>
        /// Zoom level 14 is the default for every camera overload; callers pass a different level
        /// to override it.
        /// </summary>
        public static void AnimateMapCameraToPosition(this GoogleMap map, ParseGeoPoint position, float zoomLevel = 14f)
        {
            AnimateMapCameraToPosition(map, position.Latitude, position.Longitude, zoomLevel);
        }

        public static void AnimateMapCameraToPosition(this GoogleMap map, IndexedPost.Geolocation position, float zoomLevel=14f)
        {
            AnimateMapCameraToPosition(map, position.Lat, position.Lon, zoomLevel); 
        }

        public static void AnimateMapCameraToPosition(this GoogleMap map, double lat, double lng, float zoomLevel = 14f)
        {
            AnimateMapCameraToPosition(map, new LatLng(lat, lng), zoomLevel);
        }
        
        public static void AnimateMapCameraToPosition(this GoogleMap map, LatLng position, float zoomLevel=14f)
        {
            // NewLatLngZoom centres the camera and changes the zoom in a single animated move.
            CameraUpdate update = CameraUpdateFactory.NewLatLngZoom(position, zoomLevel);
            map.AnimateCamera(update);
        }

        /// <summary>
        /// Converts in the opposite direction, so a map position can be stored as a Parse geo
        /// point.
        /// </summary>
        public static ParseGeoPoint ToParseGeoPoint(this LatLng point)
        {
            return new ParseGeoPoint(point.Latitude, point.Longitude);
        }
    }
}
