using System.Collections.Generic;
using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// The backend's user, with the profile fields the app shows. Profile and PasswordHashed are the
	/// login name and password the sign-up and log-in screens hand to the backend.
	/// </summary>
	[ParseClassName("_User")]
	public class User : ParseUser
	{
		private string _password;

		public User ()
		{
		}

		[ParseFieldName ("handle")]
		public string Handle {
			get { return GetProperty<string> ("Handle"); }
			set { SetProperty<string> (value, "Handle"); }
		}

		[ParseFieldName ("profilePictureUrl")]
		public string ProfilePictureUrl {
			get { return GetProperty<string> ("ProfilePictureUrl"); }
			set { SetProperty<string> (value, "ProfilePictureUrl"); }
		}

		[ParseFieldName ("title")]
		public string Title {
			get { return GetProperty<string> ("Title"); }
		}

		[ParseFieldName ("voteCount")]
		public int VoteCount {
			get { return GetProperty<int> ("VoteCount"); }
		}

		[ParseFieldName ("firstName")]
		public string FirstName {
			get { return GetProperty<string> ("FirstName"); }
			set { SetProperty<string> (value, "FirstName"); }
		}

		[ParseFieldName ("lastName")]
		public string LastName {
			get { return GetProperty<string> ("LastName"); }
			set { SetProperty<string> (value, "LastName"); }
		}

		[ParseFieldName ("gender")]
		public string Gender {
			get { return GetProperty<string> ("Gender"); }
			set { SetProperty<string> (value, "Gender"); }
		}

		[ParseFieldName ("location")]
		public string Location {
			get { return GetProperty<string> ("Location"); }
			set { SetProperty<string> (value, "Location"); }
		}

		[ParseFieldName ("ageRange")]
		public IDictionary<string, object> AgeRange {
			get { return GetProperty<IDictionary<string, object>> ("AgeRange"); }
			set { SetProperty<IDictionary<string, object>> (value, "AgeRange"); }
		}

		[ParseFieldName ("role")]
		public string Role {
			get { return GetProperty<string> ("Role"); }
		}

		/// <summary>
		/// The login name: the backend's username.
		/// </summary>
		public string Profile {
			get { return Username; }
			set { Username = value; }
		}

		/// <summary>
		/// The password as typed; it is handed to the backend and never read from it.
		/// </summary>
		public string PasswordHashed {
			get { return _password; }
			set { _password = value; Password = value; }
		}

		[ParseFieldName ("settings")]
		public IDictionary<string, object> Settings {
			get { return GetProperty<IDictionary<string, object>> ("Settings"); }
			set { SetProperty<IDictionary<string, object>> (value, "Settings"); }
		}

		/// <summary>
		/// The stored setting, or default(T) when there is none.
		/// </summary>
		public T GetSettingSafe<T> (string key)
		{
			var settings = Settings;
			object value;
			if (settings == null || !settings.TryGetValue (key, out value) || value == null)
				return default(T);
			return (T)System.Convert.ChangeType (value, typeof(T));
		}

		public void SetSettingSafe (string key, object value)
		{
			var settings = new Dictionary<string, object> (Settings ?? new Dictionary<string, object> ());
			settings [key] = value;
			Settings = settings;
		}

		public static class SettingsKeys
		{
			public const string SendCommentEmailNotifications = "sendCommentEmailNotifications";
			public const string SendCommentPushNotifications = "sendCommentPushNotifications";
			public const string SendUpvotePushNotifications = "sendUpvotePushNotifications";
			public const string SendNearbyPushNotifications = "sendNearbyPushNotifications";
		}
	}
}
