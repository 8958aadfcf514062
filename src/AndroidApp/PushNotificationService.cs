/*
 * Receives GCM push callbacks as an Android service and registers the device with an Azure
 * Notification Hub. CheckAndRegister checks the device and manifest and then starts GCM
 * registration. GcmServiceBase then calls OnRegistered with the id, which clears earlier hub
 * registrations for that id and adds a template registration tagged with the current Parse user.
 * OnMessage gathers the push extras, drops a message identical to the last one shown, and passes
 * the rest to PushNotificationHelper.ShowUserNotification. Static fields keep the registration id
 * and the last message across service instances in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindowsAzure.Messaging;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Gcm.Client;
using Xamarin.Facebook.AppEvents;
using System.Json;
using Parse;
using Newtonsoft.Json;

#pragma warning disable 0618 // ignore obsolete API warnings

namespace Galratec.AndroidApp
{
    [Service]
    public class PushNotificationService : GcmServiceBase
    {
        /// <summary>
        /// The same sender ids are passed here and to GcmClient.Register in CheckAndRegister.
        /// </summary>
        public PushNotificationService()
            : base(PushNotificationBroadcastReceiver.SENDER_IDS)
        {
            LogHelper.Debug ("GcmService() constructor");
        }

        /// <summary>
        /// Static, so it outlives the service instance and can be read as
        /// PushNotificationService.RegistrationID.
        /// </summary>
        public static string RegistrationID { get; private set; }
        private NotificationHub Hub { get; set; }

        public static void CheckAndRegister(Context context)
        {
            // Any failure in the device check, the manifest check or registration is shown to the
            // user and logged, not rethrown.
            try
            {
                // Check to ensure everything's setup right
                GcmClient.CheckDevice (context);
                GcmClient.CheckManifest (context);

                // Register for push notifications
                GcmClient.Register (context, PushNotificationBroadcastReceiver.SENDER_IDS);
            }
            catch (System.Exception ex)
            {
                ErrorHelper.DisplayAndLogException (context, "Error registering for push notifications", ex);
            }
        }

        protected override void OnRegistered(Context context, string registrationId)
        {
            try 
            {
                LogHelper.Debug("GCM Registered: " + registrationId);
                RegistrationID = registrationId;
                Hub = new NotificationHub("YOUR_HUB_NAME",
                    "Endpoint=sb://your-namespace.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_LISTEN_ACCESS_KEY", this);
                // All hub registrations for this id are removed first, so running OnRegistered
                // again does not leave duplicate templates behind.
                Hub.UnregisterAll(registrationId);

                // With no signed-in Parse user there is no user tag to attach, so hub registration
                // is skipped until OnRegistered runs again.
                if (ParseUser.CurrentUser != null)
                {
                    // The serialized template becomes the GCM payload. Its data fields message and
                    // spec arrive in OnMessage as the extras "message" and "spec".
                    var template = new
                    {
                        data = new
                        {
                            // always display $(message)
                            message = "$(message)",
                            badge = "#(badge)", // messy hack to extract badge and include it in json payload
                            spec = "$(specid)"
                        }
                    };
                    string templateAsJson = JsonConvert.SerializeObject (template);

                    // "galratec" names the template. The tags user-<ObjectId> and platform-android
                    // let sends target this user or every Android device.
                    Hub.RegisterTemplate(registrationId,
                        "galratec",
                        templateAsJson,
                        new string[] { "user-" + ParseUser.CurrentUser.ObjectId, "platform-android" });

                    LogHelper.Debug ("RegistrationId:" + registrationId);
                }
                else
                {
                    LogHelper.Debug("Can't Register for Push Notifications - CurrentUser is NULL");
                }
            }
            catch (System.Exception ex)
            {
                // Failures are only logged, and no retry is made from here.
                ErrorHelper.LogException (ex);
                LogHelper.Debug(ex.Message);
            }
        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {
            LogHelper.Debug("GCM Unregistered: " + registrationId);
            // Unregistering posts a visible notice through createNotification.
            createNotification("GcmService Unregistered...", "The device has been unregistered, Tap to View!");
        }

        /// <summary>
        /// Last spec id and message shown. They are static, so the duplicate check works across
        /// service instances within the process.
        /// </summary>
        static string lastSpecObjectId;
        static string lastMessage;

        protected override void OnMessage(Context context, Intent intent)
        {
            LogHelper.Debug ("GCM Message Received!");

            var originalKeys = new List<string> ();
            var originalData = new List<string> ();

            var sb = new StringBuilder();
            // Each extra is logged and also copied, in the same order, into the two parallel lists
            // passed on to the notification.
            if (intent != null && intent.Extras != null)
                foreach (var key in intent.Extras.KeySet())
                {
                    sb.AppendLine(key + "=" + intent.Extras.Get(key).ToString());

                // save in a list so the original data can be passed on to the activity
                originalKeys.Add (key);
                originalData.Add (intent.Extras.Get(key).ToString());
                } 

            LogHelper.Debug ("Notification: " + sb.ToString ());
            Console.WriteLine("Notification: " + sb.ToString());

            // These keys match the data fields of the template registered in OnRegistered.
            var message = intent.Extras.GetString ("message");
            var specObjectId = intent.Extras.GetString ("spec");

            // Only back-to-back repeats are dropped: A, A, B, A shows A, B, A. Null equals null,
            // so after the first message without either key, later ones without them are ignored
            // too.
            if (specObjectId != lastSpecObjectId || message != lastMessage)
            {

                PushNotificationHelper.ShowUserNotification(this, message, specObjectId, originalKeys.ToArray(), originalData.ToArray());

                // Updated only after the notification has been posted, so a dropped duplicate
                // leaves the stored pair unchanged.
                lastSpecObjectId = specObjectId;
                lastMessage = message;
            }
            else
                {
                    LogHelper.Debug ("Ignoring dupe notification " + specObjectId + " | " + message);
                }
        }

        protected override bool OnRecoverableError(Context context, string errorId)
        {
            LogHelper.Debug("Recoverable Error: " + errorId);
            // Whether to retry is left to the base class.
            return base.OnRecoverableError(context, errorId);
        }

        protected override void OnError(Context context, string errorId)
        {
            LogHelper.Debug("GCM Error: " + errorId);
        }

        void createNotification(string title, string desc)
        {
            //Creates a notification with this title and text that opens the map if tapped.
            var notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;

            var uiIntent = new Intent(this, typeof(MapActivity));

            Notification.Builder builder = new Notification.Builder (this);
            builder.SetContentTitle (title);
            builder.SetContentText (desc);
            builder.SetSmallIcon (Resource.Drawable.GalratecRound);
            builder.SetContentIntent (PendingIntent.GetActivity (this, 0, uiIntent, 0));

            // The fixed id 1 means each later call replaces the previous notification of this
            // kind.
            notificationManager.Notify(1, builder.Build ());
        }
    }
}
