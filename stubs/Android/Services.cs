// Stand-ins for outside services the app calls: Xamarin.Media (the camera and gallery give a blank
// placeholder picture), Gcm.Client and WindowsAzure.Messaging (registration returns an id, the hub records
// it; the host delivers push messages), Mindscape.Raygun4Net and Xamarin Insights (reports are recorded).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Media
{
	public class StoreCameraMediaOptions
	{
		public string Name { get; set; }
		public string Directory { get; set; }
	}

	public class MediaFile : IDisposable
	{
		internal MediaFile(string path) { Path = path; }
		public string Path { get; }
		public void Dispose() { }
	}

	public class MediaPicker
	{
		public MediaPicker(Context context) { }
		public Intent GetTakePhotoUI(StoreCameraMediaOptions options) =>
			new Intent(null, typeof(MediaPickerActivity)).PutExtra("name", options?.Name ?? "photo.jpg");
		public Intent GetPickPhotoUI() => new Intent(null, typeof(MediaPickerActivity)).PutExtra("name", "picked.png");
	}

	/// <summary>The camera or gallery screen: it gives back a blank placeholder picture at once.</summary>
	public class MediaPickerActivity : Activity
	{
		protected internal override void OnCreate(Bundle savedInstanceState)
		{
			var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-" + System.IO.Path.GetFileName(Intent.GetStringExtra("name")));
			File.WriteAllBytes(path, Android.Graphics.BitmapFactory.BlankPng);
			SetResult(Result.Ok, new Intent().PutExtra("path", path));
			Finish();
		}
	}

	public static class MediaFileExtensions
	{
		public static Task<MediaFile> GetMediaFileExtraAsync(this Intent self, Context context)
		{
			var path = self?.GetStringExtra("path");
			return path == null ? Task.FromException<MediaFile>(new OperationCanceledException("No picture was taken")) : Task.FromResult(new MediaFile(path));
		}
	}
}

namespace Gcm.Client
{
	public static class Resource
	{
		public static class String
		{
			public static int library_name;
		}
	}

	public static class GcmConstants
	{
		public const string PERMISSION_GCM_INTENTS = "com.google.android.c2dm.permission.SEND";
		public const string INTENT_FROM_GCM_MESSAGE = "com.google.android.c2dm.intent.RECEIVE";
		public const string INTENT_FROM_GCM_REGISTRATION_CALLBACK = "com.google.android.c2dm.intent.REGISTRATION";
		public const string INTENT_FROM_GCM_LIBRARY_RETRY = "com.google.android.gcm.intent.RETRY";
	}

	public abstract class GcmServiceBase : Service
	{
		protected GcmServiceBase(params string[] senderIds) { }
		protected internal abstract void OnRegistered(Context context, string registrationId);
		protected internal abstract void OnUnRegistered(Context context, string registrationId);
		protected internal abstract void OnMessage(Context context, Intent intent);
		protected internal virtual bool OnRecoverableError(Context context, string errorId) => true;
		protected internal abstract void OnError(Context context, string errorId);
	}

	/// <summary>Receives the GCM intents and hands them to its service, as the library's receiver does.</summary>
	public abstract class GcmBroadcastReceiverBase<T> : BroadcastReceiver where T : GcmServiceBase, new()
	{
		public override void OnReceive(Context context, Intent intent)
		{
			var service = new T();
			// A fresh service handles each intent at once. The library's receiver starts the
			// service under a wake lock and sends registration errors and unregistrations to
			// OnError and OnUnRegistered. Here every registration callback counts as success, and
			// every other intent, retries included, goes to OnMessage.
			if (intent.Action == GcmConstants.INTENT_FROM_GCM_REGISTRATION_CALLBACK)
				service.OnRegistered(context, intent.GetStringExtra("registration_id"));
			else
				service.OnMessage(context, intent);
		}
	}

	public static class GcmClient
	{
		/// <summary>
		/// Both checks do nothing in this stub, whereas the GCM client library throws when the
		/// device cannot use GCM or the manifest lacks the entries it needs.
		/// </summary>
		public static void CheckDevice(Context context) { }
		public static void CheckManifest(Context context) { }

		/// <summary>Registers with GCM: the registration id comes back to the app's receiver.</summary>
		public static void Register(Context context, params string[] senderIds)
		{
			AndroidHost.Phone.Record("gcm", "register " + string.Join(",", senderIds));
			var intent = new Intent(GcmConstants.INTENT_FROM_GCM_REGISTRATION_CALLBACK).PutExtra("registration_id", "gcm-" + Guid.NewGuid().ToString("N"));
			AndroidHost.Phone.Post(() => AndroidHost.Phone.Broadcast(intent), 0);
		}
	}
}

namespace WindowsAzure.Messaging
{
	/// <summary>The notification hub: it records the registrations made with it.</summary>
	public class NotificationHub
	{
		readonly string name;
		public NotificationHub(string notificationHubPath, string connectionString, Context context) { name = notificationHubPath; }
		public void UnregisterAll(string registrationId) => AndroidHost.Phone.Record("hub", name + " unregister all " + registrationId);
		public void RegisterTemplate(string registrationId, string templateName, string template, string[] tags) =>
			AndroidHost.Phone.Record("hub", name + " register " + templateName + " " + registrationId + " tags " + string.Join(",", tags) + " template " + template);
	}
}

namespace Mindscape.Raygun4Net
{
	/// <summary>The crash reporter: reports are recorded.</summary>
	public class RaygunClient
	{
		/// <summary>
		/// In this stub Current exists from the start; in Raygun4Net it stays null until a client
		/// is attached with an API key.
		/// </summary>
		public static RaygunClient Current { get; } = new RaygunClient();
		public string User { get; set; }
		public void Send(Exception exception, IList<string> tags) =>
			AndroidHost.Phone.Record("raygun", (User ?? "") + " " + exception.GetType().Name + ": " + exception.Message + " [" + string.Join(",", tags ?? new string[0]) + "]");
	}
}

namespace Mindscape.Raygun4Net.Xamarin.Android
{
	public static class Resource
	{
		public static class String
		{
			public static int library_name;
		}
	}
}

namespace Xamarin
{
	/// <summary>Xamarin Insights: identified users are recorded.</summary>
	public static class Insights
	{
		public static void Identify(string uid, IDictionary<string, string> table) =>
			AndroidHost.Phone.Record("insights", "identify " + uid + " " + string.Join(",", table.Select(e => e.Key + "=" + e.Value)));
	}
}
