/*
 * Gathers the string keys under which extra arguments are passed, so the code that puts a value
 * and the code that reads it share one spelling.
 */
using Android.Content;

namespace Galratec.AndroidApp
{
  /// <summary>
  /// Extra argument names we pass in GlobalTapped() calls.
  /// </summary>
  static class ExtraArgName
  {
    public const string PATHNAME = "PATHNAME";
    public const string DISPLAY_NAME = "DISPLAY_NAME";

    public const string Position = "Position";
    public const string HasVoted = "HasVoted";
    
    public const string Latitude = "Latitude";
    public const string Longitude = "Longitude";
    public const string SearchLatitude = "SearchLatitude";
    public const string SearchLongitude = "SearchLongitude";
    
    public const string Title = "Title";
    public const string Subtitle = "Subtitle";
    
    public const string UserObjectId = "UserObjectId";
    public const string UrlString = "urlstring";

    public const string PlaceId = "PlaceId";
    public const string PlaceName = "PlaceName";

    public const string Address = "Address";

    public const string ViewType = "ViewType";
    /// <summary>
    /// The key text is "Spec", not the member name, so values must be matched through this
    /// constant.
    /// </summary>
    public const string SpecObjectId = "Spec";

    /// <summary>
    /// Stored under "LocationTypes"; lookups compare the exact key text, not the member name.
    /// </summary>
    public const string PlaceTypes = "LocationTypes";
    public const string UseCurrentLocation = "UseCurrentLocation";
    public const string PostId = "PostId";
  }
}
