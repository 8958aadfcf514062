/*
 * Declares the app permissions for receiving Google Cloud Messaging pushes and registers a
 * receiver for incoming messages, registration callbacks and retry requests.
 * GcmBroadcastReceiverBase hands these intents on to PushNotificationService.
 */
using Android.Content;
using Android.App;
using Gcm.Client;

[assembly: Permission (Name = "com.galratec.galratecapp.permission.C2D_MESSAGE")]
[assembly: UsesPermission (Name = "com.galratec.galratecapp.permission.C2D_MESSAGE")]
[assembly: UsesPermission (Name = "com.google.android.c2dm.permission.RECEIVE")]

//GET_ACCOUNTS is only needed for android versions 4.0.3 and below
[assembly: UsesPermission (Name = "android.permission.GET_ACCOUNTS")]
[assembly: UsesPermission (Name = "android.permission.INTERNET")]
[assembly: UsesPermission (Name = "android.permission.WAKE_LOCK")]

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Only a sender holding the GCM intents permission can deliver broadcasts to this receiver.
	/// </summary>
	[BroadcastReceiver(Permission=GcmConstants.PERMISSION_GCM_INTENTS)]
	[IntentFilter(new string[] { GcmConstants.INTENT_FROM_GCM_MESSAGE }, Categories = new string[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new string[] { GcmConstants.INTENT_FROM_GCM_REGISTRATION_CALLBACK }, Categories = new string[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new string[] { GcmConstants.INTENT_FROM_GCM_LIBRARY_RETRY }, Categories = new string[] { "@PACKAGE_NAME@" })]
	public class PushNotificationBroadcastReceiver : GcmBroadcastReceiverBase<PushNotificationService>
	{
		public static string   [] SENDER_IDS = new string[] { "YOUR_GCM_SENDER_ID" };
		public const  string      TAG        = "GoogleCloudMessaging";
	}
}
