/*
 * Holds app-wide settings as static members: service keys and identifiers, fixed post ids, map
 * defaults, beta location bounds, cache timing, analytics labels and display text. Most are
 * compile-time constants. The localized strings, the default map position and the main color are
 * static fields set when the class is first initialized, so the localized ones keep the locale
 * text returned at that moment.
 */
using Android.Graphics;
using Android.Gms.Maps.Model;
using Galratec.Common;

namespace Galratec.AndroidApp
{
	public static class Constants
	{
		#region Push notification hub 

        public const string PushNotificationConnectionString = @"Endpoint=sb://galratechub-ns.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY";

        #endregion
        #region Google Analytics
        /// <summary>
        /// Resource.Xml holds the generated id of an XML resource, so this const is fixed when the
        /// app is built.
        /// </summary>
        public const int GAConfigResource = Resource.Xml.analytics_tracker_global_config;
        #endregion

	    /// <summary>
	    /// GetLocaleItem runs once, during type initialization, so a later locale change does not
	    /// reach these. Being non-const fields, other code can also overwrite them.
	    /// </summary>
	    public static string InstructionalPostAddress = Localized.GetLocaleItem(154);
        public static string InstructionalPostMessageTitle = Localized.GetLocaleItem(151);
        public static string InstructionalPostVoteMessage = Localized.GetLocaleItem(152);
        public static string InstructionalPostDetailMessage = Localized.GetLocaleItem(153);
        public static string FirstPostText = Localized.GetLocaleItem(42);

        public const string InstructionalPostParseUserId = "zRTW40sYu9";
        public const string InstagramUserId = "1kfBCtqxBc";
        public const string InstructionalPostObjectId = "0000000000";
		public const string InstructionalTeleportPostObjectId = "99999999";

        public const string RefreshPostObjectId = "ZZZZZZZZ"; // Post used when banner requires refresh

        public const string PushNotificationHubName = "galratechub";
		public const string LogTag = "Galratec";
		public const string SpecListErrorTitle = "Error loading Specs";

		public const float DefaultMapZoomLevel = 14;
		public const float CloseUpMapZoomLevel = 14;

		public const string RaygunAPIKey = "YOUR_RAYGUN_API_KEY";

        public const string GoogleConsoleProjectNumber = "YOUR_GOOGLE_PROJECT_NUMBER";
        public const string GoogleAnalyticsPropertyId = "YOUR_GOOGLE_ANALYTICS_PROPERTY_ID";

        public const string FacebookAppId = "YOUR_FACEBOOK_APP_ID";

        /// <summary>
        /// A const cannot hold a LatLng object, so this is a static field built once when the class
        /// initializes.
        /// </summary>
        public static LatLng DefaultMapPosition = new LatLng (37.77575, -122.418806);
        
		public const string TwitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
        public const string TwitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";

        public const string DefaultProfilePictureUrl = "http://cdn.photohost.example/public/default_profile.png";
        public const string ShareActionProviderHistoryFile = "com_galratec_shareactionprovider_history.xml";

		public const string SubmittalPhotoDirectoryName = "Submittals";

        /// <summary>
        /// Like the map position, a Color value cannot be const and is created during type
        /// initialization.
        /// </summary>
        public static Color GalratecMainColor = Color.Rgb (39, 170, 129);

        #region Android Beta Location Bounds

        /// <summary>
        /// The two latitude and two longitude limits form a rectangle. Each Min is below its Max,
        /// so a point lies inside when both of its coordinates fall between their pair.
        /// </summary>
        public const double MinBetaLat = 37.748843;
        public const double MaxBetaLat = 37.811603;
        public const double MinBetaLng = -122.464262;
        public const double MaxBetaLng = -122.375906;

        #endregion Android Beta Location Bounds

        /// <summary>
        /// Length of the splash display in milliseconds
        /// </summary>
        public const long SplashDisplayMilliseconds = 1000;

        #region Cache Parameters

        // Automatic update frequency
        public const int AutomaticUpdateFrequencySeconds = 120;

		public const float JPEGQualityFactor = 80f;

        #endregion Cache Parameters

        #region Google Analytics Parameters

        /// <summary>
        /// Category and action labels sent with analytics events; events are grouped by these exact
        /// strings.
        /// </summary>
        public const string GACategoryUIAction = "uiaction";
        public const string GAActionMapInteraction = "MapInteraction";
        public const string GAActionContent = "Content";
        public const string GAActionUser = "User";
        public const string GAActionSpecInteraction = "SpecInteraction";

        #endregion Google Analytics Parameters

        #region Localized Text

        /// <summary>
        /// Despite the region name, these are fixed English strings, unlike the localized static
        /// fields near the top.
        /// </summary>
        public const string RequestDefaultQuestion = "What's happening here?";

	    public const string FirstPostImageUrl = "http://cdn.photohost.example/public/postimage.png";

        public const string TeleportPostText = "Teleport to explore trending Spark locations.";
        /// <summary>
        /// Same image URL as FirstPostImageUrl.
        /// </summary>
        public const string TeleportPostImageUrl = "http://cdn.photohost.example/public/postimage.png";
		public const string TimeAndAddressSeparator = "-";

        #endregion Localized Text
    }
}
