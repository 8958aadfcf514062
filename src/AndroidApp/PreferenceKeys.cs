/*
 * Names the preference file and the keys of the values kept in it: coaching flags, a one-time
 * location message flag, a spec creation flag, two auto-share settings and a last notification id.
 */
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
  /// <summary>
  /// Preference key names.
  /// </summary>
  static class PreferenceKeys
  {
    /// <summary>
    /// Preference file to use. This replaces the default prefs that typically live in
    /// com.BundleID_OrPackageName_preferences file.
    /// </summary>
    public const string PreferenceFile = "com.galratec.galratecapp.PREFERENCE_FILE_KEY";
    /// <summary>
    /// The first three coaching keys keep the underscore from their member names while the later
    /// ones drop it; saved values are found by exact key text, so changing any value here leaves
    /// entries saved under the old text unread.
    /// </summary>
    public const string CoachingHasBeenSeen_SpecCreate = "CoachingHasBeenSeen_SpecCreate";
    public const string CoachingHasBeenSeen_PostSpec = "CoachingHasBeenSeen_PostSpec";
    public const string CoachingHasBeenSeen_MarkerViewing = "CoachingHasBeenSeen_MarkerViewing";
    public const string CoachingHasBeenSeen_Feed = "CoachingHasBeenSeenFeed";
    public const string CoachingHasBeenSeen_PicDirectSpec = "CoachingHasBeenSeenPicDirectSpec";
    public const string CoachingHasBeenSeen_PicAnswerSpec = "CoachingHasBeenSeenPicAnswerSpec";
    public const string CoachingHasBeenSeen_LocationSelect = "CoachingHasBeenSeenLocationSelect";
    public const string CoachingHasBeenSeen_Onboarding = "CoachingHasBeenSeenOnboarding";
    public const string CoachingHasBeenSeen_FirstTimeUserPost = "CoachingHasBeenSeenFirstTimeUserPost";
    public const string LocationNotEnabledOneTimeMessageHasBeenSeen = "LocationNotEnabledOneTimeMessageHasBeenSeen";

    public const string HasCreatedSpec = "HasCreatedSpec";

    public const string FacebookAutoShare = "FacebookAutoShare";
    public const string TwitterAutoShare = "TwitterAutoShare";

    public const string LastNotificationId = "LastNotificationId";
  }
}
