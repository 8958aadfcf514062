/*
 * Posts to Twitter for a user who turned on auto-share. The Twitter account is kept in the
 * Xamarin.Auth AccountStore under the "Twitter" service name. Authenticate runs the OAuth1 sign-in
 * UI, saves the account on success and completes a task. Tweet rebuilds LinqToTwitter credentials
 * from the saved account's properties and posts. The TweetIfUserOptedIn overloads check the
 * auto-share preference, sign in first if no account is saved, and then tweet a spec or post.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Widget;

using LinqToTwitter;

using Galratec.Core.Models;
using Galratec.Core.ViewModels;

using Xamarin.Auth;

namespace Galratec.AndroidApp
{
    class TwitterHelper
    {
        private const string AccountServiceName = "Twitter";

        private const string ViaGalratecText = " via @ExampleUser";
        private const string MessageUrlSeperator = " ";
        /// <summary>
        /// Fixed length budgeted for any link, in place of the real URL's length, when fitting a
        /// post into the limit.
        /// </summary>
        private const int TwitterUrlLength = 22; 
        private const int TwitterMaxMessageLength = 140;
        private const string Ellipses = "...";
        
        //
        // Public Static Methods
        // 

        public static bool SendSpecUpdate { get; set; }

        #region Public Static Methods

        /// <summary>
        /// Turns auto-share off and removes the saved account, so the next opted-in tweet asks to
        /// sign in again.
        /// </summary>
        public static void ClearAutoShare(Context context)
        {
            using (var sharedPref = PreferenceManager.GetSharedPreferences(context))
            {
                PreferenceManager.PutSingleValue(sharedPref, PreferenceKeys.TwitterAutoShare, false);
            }

            Account account = GetAccount(context);
            if (account != null)
            {
                AccountStore accounts = AccountStore.Create(context);
                accounts.Delete(account, AccountServiceName);
            }
        }

        /// <summary>
        /// Returns the first saved account for the service, or null when none is saved.
        /// </summary>
        public static Account GetAccount(Context context)
        {
            AccountStore accounts = AccountStore.Create(context);
            var account = accounts.FindAccountsForService(AccountServiceName).FirstOrDefault();
            return account;
        }

        /// <summary>
        /// The returned task ends when Completed or Error fires. The account is saved only when
        /// authentication succeeded, but the task completes with e.Account either way. An error
        /// faults the task with its exception.
        /// </summary>
        public static Task<Account> Authenticate(Activity activity)
        {
            var tcs = new TaskCompletionSource<Account>();

            var auth = new OAuth1Authenticator(
              consumerKey: "YOUR_TWITTER_CONSUMER_KEY",
              consumerSecret: "YOUR_TWITTER_CONSUMER_SECRET",
              requestTokenUrl: new Uri("https://api.twitter.com/oauth/request_token"),
              authorizeUrl: new Uri("https://api.twitter.com/oauth/authorize"),
              accessTokenUrl: new Uri("https://api.twitter.com/oauth/access_token"),
              callbackUrl: new Uri("https://app.example"));

            auth.BrowsingCompleted += (sender, e) =>
            {
            };

            auth.Completed += (sender, e) =>
            {
                LogHelper.Debug("auth.Completed = IsAuth:" + e.IsAuthenticated.ToString());
                if (e.IsAuthenticated)
                {
                    AccountStore.Create(activity).Save(e.Account, AccountServiceName);
                }
                tcs.SetResult(e.Account);
            };

            auth.Error += (sender, e) =>
            {
                LogHelper.Debug("auth.Error = exception:" + (e != null && e.Message != null ? e.Message : "<null>"));
                ErrorHelper.LogException(e.Exception);
                tcs.SetException(e.Exception);
            };

            var ui = auth.GetUI(activity);
            // The sign-in UI is started for a result under RequestCode.TwitterAuth.
            activity.StartActivityForResult(ui, RequestCode.TwitterAuth);

            return tcs.Task;
        }

        /// <summary>
        /// The result of Authenticate is not checked; if no account was saved, Tweet shows an alert
        /// and posts nothing. The toast still shows after that.
        /// </summary>
        public static async Task TweetIfUserOptedIn(Activity activity, Spec spec)
        {
            bool doTweet = false;
            using (var sharedPref = PreferenceManager.GetSharedPreferences(activity))
            {
                doTweet = sharedPref.GetBoolean(PreferenceKeys.TwitterAutoShare, PreferenceDefaults.TwitterAutoShare);
            }

            if (doTweet)
            {
                if (GetAccount(activity) == null)
                {
                    await Authenticate(activity);
                }

                await Tweet(activity, spec.Title + " " + spec.GetGalratecWebPageUrl() + " via @Galratec");
                Toast.MakeText(activity, "Posted to Twitter", ToastLength.Short).Show();
            }
        }

        public static async Task TweetIfUserOptedIn(Activity activity, Post post)
        {
            bool doTweet = false;
            using (var sharedPref = PreferenceManager.GetSharedPreferences(activity))
            {
                doTweet = sharedPref.GetBoolean(PreferenceKeys.TwitterAutoShare, PreferenceDefaults.TwitterAutoShare);
            }

            if (doTweet)
            {
                if (GetAccount(activity) == null)
                {
                    await Authenticate(activity);
                }

                // Unlike the spec overload, the text is fitted to the length limit and no toast is
                // shown.
                string message = GetTweetMessage(post);
                await Tweet(activity, message);
            }
        }

        /// <summary>
        /// With the 17-character suffix, the 1-character separator and 22 for the link, the fixed
        /// part is 40 characters, so text up to 100 characters is kept whole. Example: 120
        /// characters gives a total of 160, a difference of 160 - 140 + 3 = 23, and 97 kept
        /// characters plus "...", which brings the total to exactly 140. Any text over 100
        /// characters is cut to its first 97.
        /// </summary>
        private static string GetTweetMessage(Post post)
        {
            string message;

            int postMessageLength = post.Text.Length + MessageUrlSeperator.Length + TwitterUrlLength + ViaGalratecText.Length;
            if (postMessageLength <= TwitterMaxMessageLength)
            {
                message = post.Text + MessageUrlSeperator + post.GetGalratecWebPageUrl() + ViaGalratecText;
            }
            else
            {
                int differenceInLengths = postMessageLength - TwitterMaxMessageLength + Ellipses.Length;
                message = post.Text.Substring(0, post.Text.Length - differenceInLengths) + Ellipses + MessageUrlSeperator + post.GetGalratecWebPageUrl() + ViaGalratecText;
            }

            return message;
        }

        /// <summary>
        /// With no saved account it shows an alert and returns a task already finished with null.
        /// Otherwise all four OAuth values come from the saved account's properties.
        /// </summary>
        public static Task<Status> Tweet(Context context, string message)
        {
            var account = GetAccount(context);

            if (account == null)
            {
                ErrorHelper.DisplayGenericAlertDialog(context, "Can't Post To Twitter", "No Account information availabe", null);
                return Task.FromResult<Status>(null);
            }

            var auth = new PinAuthorizer
            {
                CredentialStore = new InMemoryCredentialStore
                {
                    ConsumerKey = account.Properties["oauth_consumer_key"], 
                    ConsumerSecret = account.Properties["oauth_consumer_secret"],
                    OAuthToken = account.Properties["oauth_token"],
                    OAuthTokenSecret = account.Properties["oauth_token_secret"],
                }
            };

            var ctx = new TwitterContext(auth);
            // The post task is returned without awaiting, so the caller awaits it and sees any
            // failure.
            return ctx.TweetAsync(message);
        }

        #endregion
    }
}
