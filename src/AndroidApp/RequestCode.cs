namespace Galratec.AndroidApp
{
  /// <summary>
  /// Request code constants we pass in calls to Activity.StartActivityForResult for later
  /// retrieval in Activity.OnActivityResult.
  /// </summary>
  static class RequestCode
  {
    /// <summary>
    /// The values must be unique, because OnActivityResult tells results apart only by this code.
    /// </summary>
    public const int TakePhoto = 100;
    public const int NETWORK_NOT_AVAIL_UI = 200;
    public const int DisplayPhotoUI = 300;

    public const int GooglePlayServicesError = 400;

    public const int ShareToSocial = 500;
    
    public const int PostSpec = 600;
    
    public const int CreateRequest = 700;
    
    public const int FacebookSession = 800;

    public const int SelectLocation = 900;

    public const int TwitterAuth = 1000;

    public const int AnswerSpec = 1100;
  }
}
