/*
 * Signs a user in to Parse with a Facebook identity and keeps the Parse user's profile in step
 * with Facebook data. The Xamarin.Auth path uses SetupFacebookAuthenticator and then
 * RetrieveUserData with the completed event, making three Graph requests in turn: profile, age
 * range and picture. The Facebook SDK path receives an already fetched graph user and hands age
 * range and picture retrieval to FBDataHelper. Both paths log in through ParseFacebookUtils, fill
 * and save a brand-new user's basic fields, then merge later data with
 * AssignValuesToUserIfDifferent and save again only if something changed. Whether the Parse login
 * succeeded decides which of the two delegates is called.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.App;
using Parse;
using Newtonsoft.Json;
using Xamarin.Auth;
using Galratec.Core.ViewModels;
using Galratec.Core.Models;
using Galratec.Core.Helpers;
using Xamarin.Facebook;
using Xamarin.Facebook.Model;
using System.Json;

namespace Galratec.AndroidApp
{
    public static class FacebookHelper
    {
        const string FB_ACCESS_TOKEN = "access_token";
        const string FB_EXPIRES_IN = "expires_in";
        const string FB_ID = "id";
		const string FB_FIRST_NAME = "first_name";
        const string FB_LAST_NAME = "last_name";
        const string FB_EMAIL = "email";
        const string FB_GENDER = "gender";
        const string FB_LOCATION = "location";
        const string FB_LOCATION_NAME_SUBFIELD = "name";
        const string FB_AGE_RANGE = "age_range";
        const string FB_AGE_RANGE_MIN_SUBFIELD = "min";
        const string FB_AGE_RANGE_MAX_SUBFIELD = "max";
        const string FB_PICTURE_DATA = "data";
        const string FB_PICTURE_DATA_URL_SUBFIELD = "url";

        /// <summary>
        /// Sentinel for an age bound missing from a response; SetAgeRangeValueIfDifferent never
        /// writes it.
        /// </summary>
        const int FB_AGE_RANGE_VALUE_NOT_SET = -1;
        const int FB_AGE_RANGE_MAX_DEFAULT = Int32.MaxValue;

        /// <summary>
        /// Fallback token lifetime in seconds (one day), used when the auth result lacks expires_in
        /// or it does not parse.
        /// </summary>
        const double FB_EXPIRES_IN_DEFAULT = 86400.0;
        const double MAX_SECONDS_FOR_USER_TO_BE_NEW = 60.0;

        const string HTTP_GET = "GET";

        // Login
        const string FB_PERMISSION_STRING = "public_profile,email,publish_actions";
        const string FB_OAUTH_URLSTRING = "https://m.facebook.com/dialog/oauth/";
        const string FB_LOGIN_SUCCESS_URLSTRING = "http://www.facebook.com/connect/login_success.html";

        // User Profile Data
        const string FB_USER_DATA_URLSTRING = "https://graph.facebook.com/me";
        const string FB_AGE_RANGE_REQUEST_URLSTRING = "https://graph.facebook.com/me?fields=age_range";
        const string FB_PICTURE_INFO_REQUEST_URLSTRING = "https://graph.facebook.com/me/picture?redirect=0&type=square&height=100&width=100";

        public static OAuth2Authenticator SetupFacebookAuthenticator()
        {
            var authenticator = new OAuth2Authenticator(
                clientId: Constants.FacebookAppId,
                scope: FB_PERMISSION_STRING,
                authorizeUrl: new Uri(FB_OAUTH_URLSTRING),
                redirectUrl: new Uri(FB_LOGIN_SUCCESS_URLSTRING),
                getUsernameAsync: null);

            // Lets the user back out of the login page.
            authenticator.AllowCancel = true;
            return authenticator;
        }

        /// <summary>
        /// The login flag is set only once the Parse login succeeds, so a failure in a later step
        /// (age range, picture or a save) is displayed and logged but still ends in
        /// successDelegate.
        /// </summary>
        public static async void RetrieveUserData(AuthenticatorCompletedEventArgs authEventArgs, Action successDelegate, Action errorDelegate)
        {
            var login = false;

            try
            {
                // Retrieve user data from facebook and FB access token.  Targets public_profile permissions.
                var request = new OAuth2Request(HTTP_GET, new Uri(FB_USER_DATA_URLSTRING), null, authEventArgs.Account);
                var response = await TaskHelper.RunWithRetry(() => request.GetResponseAsync());

                string responseText = response.GetResponseText();
                Log.Debug("Galratec-FacebookTest", "ResponseText(public_profile) = " + responseText);
                // A response that is not a JSON object gives null here, and the key lookups below
                // then throw, which is caught and ends in errorDelegate.
                var jsonObject = JsonValue.Parse(responseText) as JsonObject;

                // GetStringValue returns null for an absent key, so a field that was not granted,
                // such as email, stays null.
                string fbId = GetStringValue(jsonObject, FB_ID);
                string first = GetStringValue(jsonObject, FB_FIRST_NAME);
                string last = GetStringValue(jsonObject, FB_LAST_NAME);
                string email = GetStringValue(jsonObject, FB_EMAIL);
                string gender = GetStringValue(jsonObject, FB_GENDER);
                string location = GetLocationName(jsonObject);
                string handle = ParseHelper.MakeHandle(first, last);

                string fbAccessToken = GetAccessToken(authEventArgs);
                DateTime expirationDate = GetExpirationDate(authEventArgs);

                // Signup or login to cloud site.
                ParseUser loggedInUser = await ParseFacebookUtils.LogInAsync(fbId, fbAccessToken, expirationDate);
                // Any exception before this point leaves login false.
                login = true;

                User user = loggedInUser as User;
                // Only a new account gets its basic fields copied and saved at once. Existing
                // accounts are updated below through AssignValuesToUserIfDifferent, which ignores
                // blank incoming values.
                if (user.IsNew)     // Returned true and marked for creation
                {
                    user.FirstName = first;
                    user.LastName = last;
                    user.Email = email;
                    user.Gender = gender;
                    user.Location = location;
                    user.Handle = handle;

                    await SaveUser(user);
                }

                // User's basic data has been saved to Parse. Now do first level attribs
                request = new OAuth2Request(HTTP_GET, new Uri(FB_AGE_RANGE_REQUEST_URLSTRING), null, authEventArgs.Account);
                response = await TaskHelper.RunWithRetry(() => request.GetResponseAsync());

                responseText = response.GetResponseText();
                Log.Debug("Galratec-FacebookTest", "ResponseText(age_range) = " + responseText);
                jsonObject = JsonValue.Parse(responseText) as JsonObject;

                // Both bounds start unset so that a response without age_range leaves them at -1.
                int min = FB_AGE_RANGE_VALUE_NOT_SET;
                int max = FB_AGE_RANGE_VALUE_NOT_SET;
                GetAgeRange(jsonObject, ref min, ref max);

                // Get user's picture info
                request = new OAuth2Request(HTTP_GET, new Uri(FB_PICTURE_INFO_REQUEST_URLSTRING), null, authEventArgs.Account);
                response = await TaskHelper.RunWithRetry(() => request.GetResponseAsync());

                responseText = response.GetResponseText();
                Log.Debug("Galratec-FacebookTest", "ResponseText(picture) = " + responseText);
                jsonObject = JsonValue.Parse(responseText) as JsonObject;

                string pictureUrl = GetPictureUrlAsString(jsonObject);

                // For a user just created above, the names, email, gender and location already
                // match, so typically only the picture and age range count as changes here.
                var valuesChanged = AssignValuesToUserIfDifferent(user, first, last, handle, email, gender, location, min, max, pictureUrl);
                if (valuesChanged)
                {
                    await SaveUser(user);
                }
            }
            catch (AggregateException aggregateException)
            {
                // Flatten collapses nested AggregateExceptions into a single level before it is
                // shown.
                var exception = aggregateException.Flatten();
                ErrorHelper.DisplayAndLogException(Application.Context, "AggregateException",  exception);
            }
            catch (Exception exception)
            {
                ErrorHelper.DisplayAndLogException(Application.Context, "Exception", exception);
            }

            // Runs after the catch blocks, so exactly one delegate is called on every path that
            // reaches the end.
            if (login)
                successDelegate();
            else
                errorDelegate();
        }

        /// <summary>
        /// SDK variant: the caller supplies the token and the graph user, and the token's expiry is
        /// set to 30 days from now.
        /// </summary>
        public static async void RetrieveUserData(Context context, string accessToken, IGraphUser fbUser, Action successDelegate, Action errorDelegate)
        {

            var login = false;

            try
            {
                var fbId = fbUser.Id;
                var first = fbUser.FirstName;
                var last = fbUser.LastName;
                var email = string.Empty;
                Java.Lang.Object emailValue;
                // Email and gender are read from the raw property map. Missing keys leave
                // string.Empty here, whereas the OAuth path leaves null.
                if (fbUser.AsMap().TryGetValue("email", out emailValue))
                    email = emailValue.ToString();

                var gender = string.Empty;
                Java.Lang.Object gend;
                if (fbUser.AsMap().TryGetValue("gender", out gend))
                    gender = gend.ToString();

                var location = (fbUser.Location != null) ? fbUser.Location.Name : string.Empty;
                var handle = ParseHelper.MakeHandle(first, last);
                LogHelper.Debug("FB User Location:" + location);
                var loggedInUser = await ParseFacebookUtils.LogInAsync(fbId,
                                                                        accessToken,
                                                                        DateTime.Now.AddDays(30));
                login = true;
                var user = loggedInUser as User;
                if (user.IsNew)
                {
                    user.FirstName = first;
                    user.LastName = last;
                    user.Email = email;
                    user.Gender = gender;
                    user.Location = location;
                    user.Handle = handle;

                    await SaveUser(user);
                }
                // FBDataHelper runs asynchronously, so successDelegate can fire before age range
                // and picture arrive. Its errors are only logged and never reach either delegate.
                var dataHelper = new FBDataHelper(user, first, last, handle, email, gender, location);
                dataHelper.RequestAdditionalData();
            }
            catch (AggregateException ex)
            {
                var realException = ex.Flatten();
                ErrorHelper.DisplayAndLogException(context, "AggregateException",  realException);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(context, "Exception", ex);
            }
            
            if (login)
                successDelegate();
            else
                errorDelegate();
        }

        /// <summary>
        /// Points the shared UserViewModel from ServiceContainer at this user and returns its Save
        /// task. The view model keeps this user afterwards.
        /// </summary>
        public static Task SaveUser(User user)
        {
            var userVM = ServiceContainer.Resolve<UserViewModel>();
            userVM.User = user;
            return userVM.Save();
        }

        public static void ClearFacebookLogin()
        {
            // Closes the SDK session and clears its cached token; does nothing when there is no
            // active session.
            if (Session.ActiveSession != null)
            {
                Session.ActiveSession.CloseAndClearTokenInformation();
            }
        }

        /// <summary>
        /// Throws when no token is present. Because this runs before the Parse login, the caller
        /// ends in errorDelegate.
        /// </summary>
        static string GetAccessToken(AuthenticatorCompletedEventArgs authEventArgs)
        {
            if (!authEventArgs.Account.Properties.ContainsKey(FB_ACCESS_TOKEN))
                throw new Exception("Facebook did return a valid Access Token");

            return authEventArgs.Account.Properties[FB_ACCESS_TOKEN].ToString();
        }

        static DateTime GetExpirationDate(AuthenticatorCompletedEventArgs authEventArgs)
        {
            double expiresIn = FB_EXPIRES_IN_DEFAULT;

            if (authEventArgs.Account.Properties.ContainsKey(FB_EXPIRES_IN))
            {
                string expiresInString = authEventArgs.Account.Properties[FB_EXPIRES_IN];

                // TryParse writes 0 on failure, so the default is assigned again. For example,
                // "3600" gives now plus one hour, while "abc" gives now plus 86400 seconds.
                if (!Double.TryParse(expiresInString, out expiresIn))
                    expiresIn = FB_EXPIRES_IN_DEFAULT;
            }
            // Based on local time, not UTC.
            return DateTime.Now + TimeSpan.FromSeconds(expiresIn);
        }

        static string GetStringValue(JsonObject values, string key)
        {
            return values.Keys.Contains(key) ? values[key] : null;
        }

        static string GetLocationName(JsonObject values)
        {
            string locationName = null;
            // Location is a nested object holding "name". The method returns null if either level
            // is missing.
            if (values.Keys.Contains(FB_LOCATION))
            {
                var locationObject = values[FB_LOCATION] as JsonObject;
                if (locationObject.Keys.Contains(FB_LOCATION_NAME_SUBFIELD))
                {
                    locationName = GetStringValue(locationObject, FB_LOCATION_NAME_SUBFIELD);
                }
            }
            return locationName;
        }

        static string GetAgeRangeObjectAsString(JsonObject values)
        {
            string ageRangeObject = null;
            if (values.Keys.Contains(FB_AGE_RANGE))
            {
                var avAgeRangeObj = values[FB_AGE_RANGE] as JsonObject;
                ageRangeObject = avAgeRangeObj.ToString();
            }
            return ageRangeObject;
        }

        /// <summary>
        /// Expects an object whose "data" member holds "url", as returned by the picture request
        /// with redirect=0 and by the SDK's picture field. The method returns null if either level
        /// is missing.
        /// </summary>
        public static string GetPictureUrlAsString(JsonObject values)
        {
            string pictureUrl = null;
            if (values.Keys.Contains(FB_PICTURE_DATA))
            {
                var pictureData = values[FB_PICTURE_DATA] as JsonObject;
                if (pictureData.Keys.Contains(FB_PICTURE_DATA_URL_SUBFIELD))
                {
                    pictureUrl = GetStringValue(pictureData, FB_PICTURE_DATA_URL_SUBFIELD);
                }
            }
            return pictureUrl;
        }

        /// <summary>
        /// Both outputs are reset first, so the caller's initial values do not matter. For example,
        /// {"age_range":{"min":21}} yields min 21 and max -1.
        /// </summary>
        public static void GetAgeRange(JsonObject values, ref int min, ref int max)
        {
            min = FB_AGE_RANGE_VALUE_NOT_SET;
            max = FB_AGE_RANGE_VALUE_NOT_SET;
            if (values.Keys.Contains(FB_AGE_RANGE))
            {
                var ageRangeValues = values[FB_AGE_RANGE] as JsonObject;
                if (ageRangeValues.Keys.Contains(FB_AGE_RANGE_MIN_SUBFIELD))
                {
                    min = ageRangeValues[FB_AGE_RANGE_MIN_SUBFIELD];
                }
                if (ageRangeValues.Keys.Contains(FB_AGE_RANGE_MAX_SUBFIELD))
                {
                    max = ageRangeValues[FB_AGE_RANGE_MAX_SUBFIELD];
                }
            }
        }

        /// <summary>
        /// Same as GetAgeRange, but the argument is the age_range object itself rather than its
        /// parent.
        /// </summary>
        public static void GetAgeRangeFromRangeObject(JsonObject values, ref int min, ref int max)
        {
            min = FB_AGE_RANGE_VALUE_NOT_SET;
            max = FB_AGE_RANGE_VALUE_NOT_SET;

            if (values.Keys.Contains(FB_AGE_RANGE_MIN_SUBFIELD))
            {
                min = values[FB_AGE_RANGE_MIN_SUBFIELD];
            }

            if (values.Keys.Contains(FB_AGE_RANGE_MAX_SUBFIELD))
            {
                max = values[FB_AGE_RANGE_MAX_SUBFIELD];
            }
        }

        /// <summary>
        /// Each field is overwritten only when DifferentValues allows it, and the method returns
        /// true if any field or age bound changed so that callers can skip a needless save.
        /// </summary>
        public static bool AssignValuesToUserIfDifferent(User user, string firstName, string lastName, string handle, string email, string gender,
                                                         string location, int min, int max, string pictureUrl)
        {
            bool valuesChanged = false;

            if (DifferentValues(user.FirstName, firstName))
            {
                user.FirstName = firstName;
                valuesChanged = true;
            }
            if (DifferentValues(user.LastName, lastName))
            {
                user.LastName = lastName;
                valuesChanged = true;
            }
            if (DifferentValues(user.Email, email))
            {
                user.Email = email;
                valuesChanged = true;
            }

            if (DifferentValues(user.ProfilePictureUrl, pictureUrl))
            {
                user.ProfilePictureUrl = pictureUrl;
                valuesChanged = true;
            }

            // An empty map is created so SetAgeRangeValueIfDifferent can check its keys.
            if (user.AgeRange == null)
                user.AgeRange = new Dictionary<string, object>();

            // Using |= means both bounds are always checked, even after an earlier change.
            valuesChanged |= SetAgeRangeValueIfDifferent(user, FB_AGE_RANGE_MIN_SUBFIELD, min);
            valuesChanged |= SetAgeRangeValueIfDifferent(user, FB_AGE_RANGE_MAX_SUBFIELD, max);

            if (DifferentValues(user.Gender, gender))
            {
                user.Gender = gender;
                valuesChanged = true;
            }
            if (DifferentValues(user.Location, location))
            {
                user.Location = location;
                valuesChanged = true;
            }
            return valuesChanged;
        }

        static bool DifferentValues(string userValue, string newValue)
        {
            // A blank incoming value never replaces a stored one, and the comparison is ordinal
            // and case-sensitive. For example, stored "Ann" with incoming "" gives false, stored
            // null with incoming "Ann" gives true, and stored "ann" with incoming "Ann" gives
            // true.
            return (!String.IsNullOrWhiteSpace(newValue) && (String.IsNullOrWhiteSpace(userValue) || !newValue.Equals(userValue)));
        }

        /// <summary>
        /// A -1 bound is skipped, so a bound missing from a response never erases a stored one.
        /// Convert.ToInt32 compares stored values of any numeric type.
        /// </summary>
        static bool SetAgeRangeValueIfDifferent(User user, string valueKey, int newValue)
        {
            bool valueChanged = false;
            // A bound is written when the key is not stored yet, or is stored with a different
            // value.
            if ((newValue != FB_AGE_RANGE_VALUE_NOT_SET && (!user.AgeRange.Keys.Contains(valueKey) || Convert.ToInt32(user.AgeRange[valueKey]) != newValue)))
            {
                user.AgeRange[valueKey] = newValue;
                valueChanged = true;
            }

            return valueChanged;
        }
    }
}
