using Android.App;
using Android.Gms.Common;
using Android.Locations;
using Android.Content;
using Android.Widget;
using Android.OS;

namespace Galratec.AndroidApp
{
    /// <summary>
    /// Reusable helper class for GooglePlay Resources
    /// </summary>
    static class GooglePlayHelper
    {
        /// <summary>
        /// Verifies that the user's device has the required google play services installed
        /// Returns true when it does
        /// If the google play service are not installed correctly, it will display a dialog describing the issue
        /// if the dialog is dismissed it will end the call to immmediately continue and then call back the parent activity
        /// the error is also logged
        /// </summary>
        public static bool VerifyGooglePlayIsInstalled(Activity parentActivity, int requestCodeForErrorHandling)
        {
            var pass = false;
            
            //Check whether the user has Google play services installed (required for this app)
            var googlePlayCheckResult = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(parentActivity);
            // Any result other than Success fails the check, including outdated or disabled
            // services.
            if (googlePlayCheckResult == ConnectionResult.Success)
                pass = true;
            else
            {
                pass = false;
                var errorMessage = GooglePlayServicesUtil.GetErrorString(googlePlayCheckResult);
                ErrorHelper.LogErrorMessage("Google Play Services Error: " + errorMessage);
                // The dialog's resolution result comes back to the parent activity under the given
                // request code; no cancel listener is set.
                Dialog googlePlayDialog = GooglePlayServicesUtil.GetErrorDialog(googlePlayCheckResult, parentActivity, requestCodeForErrorHandling, null);
                googlePlayDialog.Show();
            }

            // False means the dialog is already shown; the caller should not go on using Play
            // services.
            return pass;
        }
    }
}
