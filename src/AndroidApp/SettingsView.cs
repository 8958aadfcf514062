/*
 * Shows the current user's name, email and photo, lets them switch four notification settings, and
 * opens help, legal and store pages. OnCreate binds views, localized labels and click handlers
 * once. OnResume then refreshes the profile text and reloads the settings from the server each
 * time the screen comes back into view. The swipe-refresh layout is used only as a busy indicator:
 * it is shown before a fetch or save, and each task's continuation hides it. A checkbox click
 * flips the stored setting at once, saves it with retries, and puts both the setting and the box
 * back if the save fails.
 */
using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Parse;
using Galratec.Common;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Android.Support.V4.Widget;

namespace Galratec.AndroidApp
{
    /// <summary>
    /// Locked to portrait. The fields below are filled by InitializeLayout, which runs from
    /// OnCreate before Android calls OnResume.
    /// </summary>
    [Activity(Label = "Settings", ScreenOrientation = ScreenOrientation.Portrait, MainLauncher=false, Theme="@style/Theme.Galratec")]
    public class SettingsView : Activity
    {
        CircularImageView mIvProfleImage;

        TextView mTvFirstName;
        TextView mTvLastName;
        TextView mTvEmail;
        TextView mTvChange;

        /// <summary>
        /// Each of these four boxes is tied to one User.SettingsKeys entry by the click lambdas in
        /// InitializeLayout, and to the same key in InitializeSwitches.
        /// </summary>
        CheckBox mCbCommentEmailNotifications;
        CheckBox mCbCommentPushNotifications;
        CheckBox mCbUpvotePushNotifications;
        CheckBox mCbNearbyPushNotifications;
        TextView mTvUpvotePushNotifications;
        TextView mTvSupport;
        TextView mTvAppStoreReView;
        TextView mTvBlog;
        TextView mTvTermsofUse;
        TextView mTvPrivacyPolicy;
        TextView mTvAppVersion;
        TextView mTvSignOut;
        /// <summary>
        /// Serves as the busy indicator for the fetch and save calls, through
        /// StartBackgroundWorkIndicator and StopBackgroundWorkIndicator.
        /// </summary>
        SwipeRefreshLayout swipeRefresh;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be inflated before InitializeLayout, because FindViewById only
            // searches the content view and returns null before it is set.
            SetContentView(Resource.Layout.SettingsView);
            InitializeLayout();
        }

        protected override void OnResume()
        {
            base.OnResume();
            StartBackgroundWorkIndicator();
            // Uses the user object already held in memory, so the name and email show at once,
            // before InitializeSwitches' fetch finishes.
            DisplayUserInfo();
            // InitializeSwitches stops the indicator when its fetch completes, so it covers the
            // settings load.
            InitializeSwitches(UserViewModel.Current.User);
        }

        private void InitializeLayout()
        {
            try
            {
                // The title and labels come from Localized by numeric item id, replacing any text
                // set in the layout.
                Title = Localized.GetLocaleItem(37);

                mIvProfleImage = FindViewById(Resource.Id.ivProfilePic) as CircularImageView;

                mTvFirstName = FindViewById(Resource.Id.tvFirstName) as TextView;
                mTvLastName = FindViewById(Resource.Id.tvLastName) as TextView;
                mTvEmail = FindViewById(Resource.Id.tvEmail) as TextView;
                mTvChange = FindViewById(Resource.Id.tvChange) as TextView;

                mCbCommentEmailNotifications = FindViewById(Resource.Id.cbCommentEmailNotifications) as CheckBox;
                mCbCommentPushNotifications = FindViewById(Resource.Id.cbCommentPushNotifications) as CheckBox;
                mCbUpvotePushNotifications = FindViewById(Resource.Id.cbUpvotePushNotifications) as CheckBox;
                mCbNearbyPushNotifications = FindViewById(Resource.Id.cbNearbyPushNotifications) as CheckBox;
                mTvSupport = FindViewById(Resource.Id.tvSupport) as TextView; 
                mTvAppStoreReView = FindViewById(Resource.Id.tvAppStoreReview) as TextView;
                mTvBlog = FindViewById(Resource.Id.tvBlog) as TextView;
                mTvTermsofUse = FindViewById(Resource.Id.tvTermsofUse) as TextView;
                mTvPrivacyPolicy = FindViewById(Resource.Id.tvPrivacyPolicy) as TextView;
                mTvAppVersion = FindViewById(Resource.Id.appVersionValue) as TextView;
                mTvSignOut = FindViewById(Resource.Id.tvSignOut) as TextView;
                // The version name is read from the installed package; flags 0 asks for no extra
                // package details.
                mTvAppVersion.Text = PackageManager.GetPackageInfo(PackageName, 0).VersionName;

                FindViewById<TextView>(Resource.Id.lblCommentEmailNotifications).Text = Localized.GetLocaleItem(112);
                FindViewById<TextView>(Resource.Id.lblCommentPushNotifications).Text = Localized.GetLocaleItem(113);
                FindViewById<TextView>(Resource.Id.lblUpvotePushNotifications).Text = Localized.GetLocaleItem(114);
                FindViewById<TextView>(Resource.Id.lblNearbyPushNotifications).Text = Localized.GetLocaleItem(115);
                FindViewById<TextView>(Resource.Id.lblAppVersion).Text = Localized.GetLocaleItem(116);
                FindViewById<TextView>(Resource.Id.lblSupportandFeedback).Text = Localized.GetLocaleItem(162);
                FindViewById<TextView>(Resource.Id.lblLogout).Text = Localized.GetLocaleItem(64);
                mTvSupport.Text = Localized.GetLocaleItem(117);
                mTvAppStoreReView.Text = Localized.GetLocaleItem(118);
                mTvBlog.Text = Localized.GetLocaleItem(119);
                mTvTermsofUse.Text = Localized.GetLocaleItem(120);
                mTvPrivacyPolicy.Text = Localized.GetLocaleItem(121);
                mTvSignOut.Text = Localized.GetLocaleItem(122);

                FindViewById<TextView>(Resource.Id.lblFirstName).Text = Localized.GetLocaleItem(163);
                FindViewById<TextView>(Resource.Id.lblLastName).Text = Localized.GetLocaleItem(164);
                FindViewById<TextView>(Resource.Id.lblEmail).Text = Localized.GetLocaleItem(165);

                // Each lambda reads UserViewModel.Current.User when the click happens, not when it
                // is wired. UpdateSetting inverts the stored value instead of reading Checked, so
                // the box and the setting agree only while InitializeSwitches has synced them.
                mCbCommentEmailNotifications.Click += (sender, args) => UpdateSetting(this, UserViewModel.Current.User,mCbCommentEmailNotifications, User.SettingsKeys.SendCommentEmailNotifications);
                mCbCommentPushNotifications.Click += (sender, args) => UpdateSetting(this, UserViewModel.Current.User, mCbCommentPushNotifications, User.SettingsKeys.SendCommentPushNotifications);
                mCbUpvotePushNotifications.Click += (sender, args) => UpdateSetting(this, UserViewModel.Current.User, mCbUpvotePushNotifications, User.SettingsKeys.SendUpvotePushNotifications);
                mCbNearbyPushNotifications.Click += (sender, args) => UpdateSetting(this, UserViewModel.Current.User, mCbNearbyPushNotifications, User.SettingsKeys.SendNearbyPushNotifications);

                mTvChange.Click += mTvChange_Click;
                mTvSupport.Click += mTvSupport_Click;
                mTvAppStoreReView.Click += mTvAppStoreReView_Click;
                mTvBlog.Click += mTvBlog_Click;
                mTvTermsofUse.Click += mTvTermsofUse_Click;
                mTvPrivacyPolicy.Click += mTvPrivacyPolicy_Click;
                mTvSignOut.Click += mTvSignOut_Click;

                //Set up the swipe refresh layout
                swipeRefresh =
                    FindViewById<SwipeRefreshLayout>(Resource.Id.swipe_refresh_layout_Specs);
                swipeRefresh.Refresh += (sender, e) =>
                {
                };

                // set up Swipe Refresh Layout
                swipeRefresh.SetColorScheme(
                    Resource.Color.color_galratec_purple,
                    Resource.Color.color_galratec_dark_gray,
                    Resource.Color.color_galratec_dark_yellow,
                    Resource.Color.color_galratec_dark_purple);
            }
            catch (System.Exception exc)
            {
                // Any failure during setup is shown and logged. The activity stays open with only
                // the views bound before the failure.
                ErrorHelper.DisplayAndLogException(this, exc);
            }
        }

        private void DisplayUserInfo()
        {
            var user = UserViewModel.Current.User;

            // With no current user, the name, email and image views keep what they already show.
            if (user == null) return;

            mIvProfleImage.DisplayCurrentUser();

            mTvFirstName.Text = user.FirstName;
            mTvLastName.Text = user.LastName;
            mTvEmail.Text = user.Email;
        }

        void mTvSignOut_Click(object sender, System.EventArgs e)
        {
            // Clears the Parse session, the Facebook login, the cached specs and the stored
            // location data, then calls Chunk1TestActivity.Show. This activity is not finished
            // here.
            ParseUser.LogOut();
            FacebookHelper.ClearFacebookLogin();
            SpecCacheCleaner.ClearAll();
            LocationClientHelper.ClearDataDisplayLocation();

            Chunk1TestActivity.Show(this);
        }

        void mTvPrivacyPolicy_Click(object sender, System.EventArgs e)
        {
            // Uses the default handleExceptions, so when no app can open the link the user sees an
            // error dialog instead of a crash.
            LinkToWebpage("http://kb.help-center.example/privacy");
        }

        void mTvTermsofUse_Click(object sender, System.EventArgs e)
        {
            LinkToWebpage("http://kb.help-center.example/terms");
        }

        void mTvBlog_Click(object sender, System.EventArgs e)
        {
            LinkToWebpage("http://kb.help-center.example");
        }

        void mTvAppStoreReView_Click(object sender, System.EventArgs e)
        {
            // Tries the store app's URI scheme first, then the web listing built from the running
            // package name.
            var urls = new[]
                       {
                           "market://details?id=com.galratec.galratec",
                           "http://play.google.com/store/apps/details?id=" + PackageName,
                       };

            var lastIndex = urls.Length - 1;
            var done = false;

            // The loop stops at the first URL that starts without throwing, because done is set
            // only after LinkToWebpage returns. For example, if no app handles index 0, its
            // exception is logged quietly and index 1 is tried next.
            for (int n_url = 0; !done && n_url < urls.Length; n_url++)
            {
                try
                {
                    // Passing false makes LinkToWebpage rethrow, so this loop can see each failure
                    // and move on to the next URL.
                    LinkToWebpage(urls[n_url], handleExceptions: false);
                    done = true;
                }
                catch (System.Exception exc)
                {
                    // Only the last URL's failure reaches the user; earlier failures are only
                    // logged.
                    if (n_url == lastIndex)
                    {
                        ErrorHelper.DisplayAndLogException(this, exc, "Url=" + urls[n_url]);
                    }
                    else
                    {
                        ErrorHelper.LogException(exc, "Url=" + urls[n_url], "Not Shown to User");
                    }
                }
            }
        }

        void mTvSupport_Click(object sender, System.EventArgs e)
        {
            LinkToWebpage("http://kb.help-center.example/category/knowledge-base/");
        }

        void mTvUpvotePushNotifications_Click(object sender, System.EventArgs e)
        {
            Toast.MakeText(ApplicationContext, "Notifications Coming Soon", ToastLength.Short).Show();
        }

        void mTvChange_Click(object sender, System.EventArgs e)
        {
            Toast.MakeText(ApplicationContext, "Change Clicked", ToastLength.Short).Show();
        }

        /// <summary>
        /// Opens the URL with an ACTION_VIEW intent, and Android picks the app that handles its
        /// scheme. When handleExceptions is false, the exception is rethrown with its original
        /// stack so the caller can try something else.
        /// </summary>
        void LinkToWebpage(string webPageUrl, bool handleExceptions = true)
        {
            try
            {
                var webpage = new Intent(Intent.ActionView);
                webpage.SetData(Uri.Parse(webPageUrl));
                StartActivity(webpage);
            }
            catch (System.Exception exc)
            {
                if (handleExceptions)
                {
                    ErrorHelper.DisplayAndLogException(this, exc, "Url=" + webPageUrl);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Only stops the busy indicator for a null user, which leaves the checkboxes in whatever enabled and
        /// checked state they already have.
        /// </summary>
        void InitializeSwitches(User user)
        {
            if(user == null) { StopBackgroundWorkIndicator(); return; }

            // The boxes are disabled until the server values arrive, so a click cannot flip a
            // setting based on stale data. Only the continuation enables them again.
            mCbCommentEmailNotifications.Enabled = false;
            mCbCommentPushNotifications.Enabled = false;
            mCbUpvotePushNotifications.Enabled = false;
            mCbNearbyPushNotifications.Enabled = false;

            // The continuation does not check whether the fetch failed. In either case each box is
            // set from the user object's current setting through GetSettingSafe, and then enabled.
            TaskHelper.RunWithRetry(() => user.FetchAsync()).ContinueOnCurrentThread(t=>
            {
                mCbCommentEmailNotifications.Checked = user.GetSettingSafe<bool>(User.SettingsKeys.SendCommentEmailNotifications);
                mCbCommentPushNotifications.Checked  = user.GetSettingSafe<bool>(User.SettingsKeys.SendCommentPushNotifications);
                mCbUpvotePushNotifications.Checked   = user.GetSettingSafe<bool>(User.SettingsKeys.SendUpvotePushNotifications);
                mCbNearbyPushNotifications.Checked   = user.GetSettingSafe<bool>(User.SettingsKeys.SendNearbyPushNotifications);

                mCbCommentEmailNotifications.Enabled = true;
                mCbCommentPushNotifications.Enabled = true;
                mCbUpvotePushNotifications.Enabled = true;
                mCbNearbyPushNotifications.Enabled = true;
                StopBackgroundWorkIndicator();
            });
        }

        /// <summary>
        /// Static, so the activity is passed in for the dialog and the indicator. For example, if
        /// the setting is stored as false and the box is clicked, it is stored as true and saved;
        /// if the save faults, the setting goes back to false and the box is unchecked.
        /// </summary>
        static void UpdateSetting(SettingsView activity, User user, CheckBox theCheckBox, string settingName)
        {
            // The box stays disabled until the save finishes, so a second click cannot start an
            // overlapping save with a stale originalValue.
            theCheckBox.Enabled = false;
            var originalValue = user.GetSettingSafe<bool>(settingName);
            user.SetSettingSafe(settingName, !originalValue);

            activity.StartBackgroundWorkIndicator();
            TaskHelper.RunWithRetry(() => user.SaveAsync()).ContinueOnCurrentThread(t=>
            {
                // If the call fails, display a message and restore the original value
                if (t.IsFaulted)
                {
                    // Both the user object and the box are rolled back, so a later click again
                    // inverts the value the server still holds.
                    ErrorHelper.DisplayGenericAlertDialog(activity, "Network Problem", "Unable to save setting change");
                    user.SetSettingSafe(settingName, originalValue);
                    theCheckBox.Checked = originalValue;
                }

                theCheckBox.Enabled = true;
                activity.StopBackgroundWorkIndicator();
            });
        }

        private void StartBackgroundWorkIndicator()
        {
            // Refreshing shows the spinner, and Visible lets the layout appear while work is
            // running.
            swipeRefresh.Refreshing = true;
            swipeRefresh.Visibility = ViewStates.Visible;
        }

        private void StopBackgroundWorkIndicator()
        {
            // Calls are not counted. Whichever fetch or save finishes first hides the indicator,
            // even if another is still running.
            swipeRefresh.Refreshing = false;
            swipeRefresh.Visibility = ViewStates.Gone;
        }
    }
}
