using System;
using Android.Net;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Content;
using Android.Graphics;
using Java.Lang;
using Java.IO;
using Android.Preferences;
using Parse;

#pragma warning disable 0618 // ignore the obsolete warning so our app doesn't spend
// eternity having to add #pragma warning disable 0618 underneath about a million using statements :3

namespace Galratec.AndroidApp
{
    class PushNotificationHelper
    {
        public PushNotificationHelper ()
        {
        }

        public static void ShowUserNotification (Context context, string message, string specObjectId, string[] originalKeys, string[] originalData)
        {
            // get notification manager
            NotificationManager notificationManager = 
                context.GetSystemService (Context.NotificationService) as NotificationManager;

            // show notification
            Intent resultIntent = new Intent (context, typeof(MapActivity));
            resultIntent.SetAction(Intent.ActionView);
            // The spec id travels as the intent's data URI, so whoever receives the intent can get
            // it back with GetSpecObjectIdFromUri.
            resultIntent.SetData (EncodeSpecObjectIdAsUri (specObjectId));
            // The two arrays are parallel: entry i of originalData is the value for entry i of
            // originalKeys.
            resultIntent.PutStringArrayListExtra ("originalKeys", originalKeys);
            resultIntent.PutStringArrayListExtra ("originalData", originalData);

            Notification.Builder builder = new Notification.Builder (context);
            builder.SetContentTitle ("Galratec");
            builder.SetContentText (message);
            builder.SetSmallIcon (Resource.Drawable.IcSpec48);
            builder.SetLargeIcon (BitmapFactory.DecodeResource (context.Resources, Resource.Drawable.GalratecRound256x256));
            // AutoCancel removes the notification from the shade once the user taps it.
            builder.SetAutoCancel (true);
            builder.SetWhen (JavaSystem.CurrentTimeMillis ());
            builder.SetTicker (message);
            builder.SetDefaults (NotificationDefaults.All);
            // The request code is always 0, so intents that differ only in extras share one
            // PendingIntent, and UpdateCurrent replaces its extras with the newest ones. Different
            // spec ids give different data URIs and so stay separate.
            builder.SetContentIntent(PendingIntent.GetActivity(context, 0, resultIntent, PendingIntentFlags.UpdateCurrent));

            Notification.BigTextStyle bigTextStyle = new Notification.BigTextStyle ();
            bigTextStyle.BigText (message);
            builder.SetStyle (bigTextStyle);

            // Each call takes a fresh id, so new notifications stack instead of replacing earlier
            // ones.
            notificationManager.Notify (GetNewNotificationId (context), builder.Build ());
        }

        private static int GetNewNotificationId(Context context)
        {
            using (ISharedPreferences sharedPrefs = PreferenceManager.GetSharedPreferences(context))
            {
                // When the key is missing the counter starts at 0, so the first id handed out is
                // 1.
                int lastId = sharedPrefs.GetInt("LastNotificationId", 0);
                int id = lastId + 1;
                PreferenceManager.PutSingleValue(sharedPrefs, "LastNotificationId", id);
                return id;
            }
        }

        public static Android.Net.Uri EncodeSpecObjectIdAsUri(string objectId)
        {
            string uriString = "galratec://spec/" + objectId;
            Android.Net.Uri uri = Android.Net.Uri.Parse(uriString);
            return uri;
        }


        public static string GetSpecObjectIdFromUri(Android.Net.Uri uri)
        {
            return uri.PathSegments.LastOrDefault();
        }
    }
}
