// Stand-ins for the sign-in and sharing services: Xamarin.Auth, Xamarin.Facebook and LinqToTwitter. A
// sign-in completes as the account its setting gives (FACEBOOK_ACCOUNT: the Facebook profile as JSON;
// TWITTER_ACCOUNT: a screen name) and is cancelled when none is set; what is shared is recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Auth
{
	public class Account
	{
		public Account(string username, IDictionary<string, string> properties)
		{
			Username = username;
			Properties = new Dictionary<string, string>(properties);
		}
		public string Username { get; }
		public Dictionary<string, string> Properties { get; }
	}

	/// <summary>Saved accounts by service, kept for the run.</summary>
	public class AccountStore
	{
		/// <summary>
		/// Accounts live only in this static dictionary, so every store shares them and they are
		/// gone when the process ends. Xamarin.Auth's store saves them on the device instead.
		/// </summary>
		internal static readonly Dictionary<string, List<Account>> saved = new Dictionary<string, List<Account>>();
		public static AccountStore Create(Context context) => new AccountStore();
		public IEnumerable<Account> FindAccountsForService(string serviceId) => saved.TryGetValue(serviceId, out var list) ? list.ToList() : new List<Account>();
		public void Save(Account account, string serviceId)
		{
			if (!saved.TryGetValue(serviceId, out var list))
				saved[serviceId] = list = new List<Account>();
			list.RemoveAll(a => a.Username == account.Username);
			list.Add(account);
		}
		public void Delete(Account account, string serviceId) => FindAccountsForService(serviceId).ToList().ForEach(a => { if (a.Username == account.Username) saved[serviceId].Remove(a); });
	}

	public class AuthenticatorCompletedEventArgs : EventArgs
	{
		public AuthenticatorCompletedEventArgs(Account account) { Account = account; }
		public Account Account { get; }
		public bool IsAuthenticated => Account != null;
	}

	public class AuthenticatorErrorEventArgs : EventArgs
	{
		public Exception Exception { get; }
		public string Message => Exception?.Message;
	}

	public abstract class Authenticator
	{
		static readonly Dictionary<string, Authenticator> pending = new Dictionary<string, Authenticator>();
		public bool AllowCancel { get; set; }
		public event EventHandler<AuthenticatorCompletedEventArgs> Completed;
		/// <summary>
		/// This stub never raises Error, and AllowCancel has no effect. Xamarin.Auth raises Error
		/// when the web sign-in fails.
		/// </summary>
		public event EventHandler<AuthenticatorErrorEventArgs> Error;
		public event EventHandler BrowsingCompleted;

		/// <summary>The sign-in screen, which completes as the account of the setting, or cancels.</summary>
		public Intent GetUI(Activity activity)
		{
			var key = Guid.NewGuid().ToString("N");
			pending[key] = this;
			return new Intent(activity, typeof(AuthenticatorActivity)).PutExtra("key", key);
		}

		internal static Authenticator Take(string key)
		{
			pending.Remove(key, out var found);
			return found;
		}

		/// <summary>The account its setting names, or null when none is set.</summary>
		internal abstract Account SignIn();

		internal void Finish()
		{
			BrowsingCompleted?.Invoke(this, EventArgs.Empty);
			var account = SignIn();
			AndroidHost.Phone.Record("auth", GetType().Name + (account != null ? " signed in " + account.Username : " cancelled"));
			Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));
		}
	}

	public class AuthenticatorActivity : Activity
	{
		protected internal override void OnCreate(Bundle savedInstanceState)
		{
			var authenticator = Authenticator.Take(Intent.GetStringExtra("key"));
			SetResult(Result.Ok);
			Finish();
			authenticator?.Finish();
		}
	}

	public class OAuth1Authenticator : Authenticator
	{
		readonly string consumerKey, consumerSecret;
		public OAuth1Authenticator(string consumerKey, string consumerSecret, Uri requestTokenUrl, Uri authorizeUrl, Uri accessTokenUrl, Uri callbackUrl)
		{
			this.consumerKey = consumerKey;
			this.consumerSecret = consumerSecret;
		}

		internal override Account SignIn()
		{
			var name = Environment.GetEnvironmentVariable("TWITTER_ACCOUNT");
			return string.IsNullOrEmpty(name) ? null : new Account(name, new Dictionary<string, string> {
				["oauth_consumer_key"] = consumerKey, ["oauth_consumer_secret"] = consumerSecret,
				["oauth_token"] = "token-" + name, ["oauth_token_secret"] = "secret-" + name, ["screen_name"] = name
			});
		}
	}

	public class OAuth2Authenticator : Authenticator
	{
		public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, Func<IDictionary<string, string>, Task<string>> getUsernameAsync) { }

		/// <summary>
		/// This stub never calls getUsernameAsync, which Xamarin.Auth uses to get the account's
		/// username; the username here is the profile's id.
		/// </summary>
		internal override Account SignIn()
		{
			var profile = Xamarin.Facebook.Session.Profile();
			return profile == null ? null : new Account((string)profile["id"], new Dictionary<string, string> {
				["access_token"] = "token-" + profile["id"], ["expires_in"] = "5184000"
			});
		}
	}

	public class Response
	{
		readonly string text;
		internal Response(string text) { this.text = text; }
		public string GetResponseText() => text;
	}

	/// <summary>A Graph request made with the signed-in Facebook account, answered from its profile.</summary>
	public class OAuth2Request
	{
		readonly Uri url;
		public OAuth2Request(string method, Uri url, IDictionary<string, string> parameters, Account account) { this.url = url; }

		/// <summary>
		/// No request is sent, and the method, parameters and account are ignored. The answer is
		/// built from FACEBOOK_ACCOUNT, so every caller sees that one profile.
		/// </summary>
		public Task<Response> GetResponseAsync()
		{
			var profile = Xamarin.Facebook.Session.Profile();
			if (profile == null)
				return Task.FromException<Response>(new InvalidOperationException("Not signed in to Facebook"));
			JsonNode answer = profile;
			if (url.AbsolutePath.EndsWith("/picture"))
				answer = profile["picture"]?.DeepClone() ?? new JsonObject();
			else if (url.Query.Contains("fields="))
				answer = new JsonObject(url.Query.Split("fields=")[1].Split('&')[0].Split(',').Append("id")
					.Where(f => profile[f] != null).Select(f => KeyValuePair.Create(f, profile[f].DeepClone())));
			return Task.FromResult(new Response(answer.ToJsonString()));
		}
	}
}

namespace Xamarin.Facebook
{
	public enum SessionState { Created, Opened, OpenedTokenUpdated, ClosedLoginFailed, Closed }

	public enum HttpMethod { Get, Post }

	public class FacebookException : Java.Lang.Exception
	{
		public FacebookException(string message) : base(message) { }
	}

	public class FacebookOperationCanceledException : FacebookException
	{
		public FacebookOperationCanceledException(string message) : base(message) { }
	}

	/// <summary>A Facebook session; it opens as the profile of FACEBOOK_ACCOUNT with the permissions asked for.</summary>
	public class Session : Java.Lang.Object
	{
		readonly List<string> permissions = new List<string>();
		int requestCode = -1;

		public Session(Context context) { }

		public static Session ActiveSession { get; set; }
		public SessionState State { get; private set; } = SessionState.Created;
		public bool IsClosed => State == SessionState.Closed || State == SessionState.ClosedLoginFailed;
		public IList<string> Permissions => permissions.ToList();
		public bool IsPermissionGranted(string permission) => permissions.Contains(permission);

		internal static JsonNode Profile()
		{
			var text = Environment.GetEnvironmentVariable("FACEBOOK_ACCOUNT");
			return string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text);
		}

		void Open(IStatusCallback callback, IEnumerable<string> asked)
		{
			var profile = Profile();
			if (profile != null) {
				permissions.AddRange(asked.Except(permissions));
				State = permissions.Count > 0 && State == SessionState.Opened ? SessionState.OpenedTokenUpdated : SessionState.Opened;
			} else
				State = SessionState.ClosedLoginFailed;
			AndroidHost.Phone.Record("facebook", profile != null ? "session opened for " + profile["id"] + " with " + string.Join(",", permissions) : "sign-in cancelled");
			var error = profile == null ? new FacebookOperationCanceledException("Log in attempt aborted.") : null;
			AndroidHost.Phone.Post(() => callback?.Call(this, State, error), 0);
		}

		public void OpenForPublish(OpenRequest request) => Open(request.Callback, request.Permissions);

		/// <summary>
		/// This stub accepts a session in any state and opens it if need be; the Facebook SDK
		/// throws unless the session is already open.
		/// </summary>
		public void RequestNewPublishPermissions(NewPermissionsRequest request)
		{
			requestCode = request.RequestCode;
			Open(request.Callback, request.Permissions);
		}

		/// <summary>True when the result is the session's own (its permissions request).</summary>
		public bool OnActivityResult(Activity activity, int requestCode, int resultCode, Intent data) => requestCode == this.requestCode;
		public void CloseAndClearTokenInformation()
		{
			State = SessionState.Closed;
			permissions.Clear();
		}

		public interface IStatusCallback
		{
			void Call(Session session, SessionState state, Java.Lang.Exception exception);
		}

		public class OpenRequest : Java.Lang.Object
		{
			internal IStatusCallback Callback;
			internal string[] Permissions = new string[0];
			public OpenRequest(Activity activity) { }
			public OpenRequest SetPermissions(string[] permissions) { Permissions = permissions; return this; }
			public OpenRequest SetCallback(IStatusCallback callback) { Callback = callback; return this; }
		}

		public class NewPermissionsRequest : Java.Lang.Object
		{
			internal IStatusCallback Callback;
			internal readonly string[] Permissions;
			public NewPermissionsRequest(Activity activity, string[] permissions) { Permissions = permissions; }
			public NewPermissionsRequest SetCallback(IStatusCallback callback) { Callback = callback; return this; }
			internal int RequestCode = -1;
			public NewPermissionsRequest SetRequestCode(int requestCode) { RequestCode = requestCode; return this; }
		}
	}

	public class FacebookRequestError : Java.Lang.Object
	{
		internal FacebookRequestError(FacebookException exception) { Exception = exception; }
		public FacebookException Exception { get; }
	}

	public class Response : Java.Lang.Object
	{
		internal Response(FacebookRequestError error, Model.IGraphObject graphObject) { Error = error; GraphObject = graphObject; }
		public FacebookRequestError Error { get; }
		public Model.IGraphObject GraphObject { get; }
	}

	/// <summary>A Graph request: the profile is answered from FACEBOOK_ACCOUNT, a publish is recorded.</summary>
	public class Request : Java.Lang.Object
	{
		readonly Session session;
		readonly string graphPath;
		readonly HttpMethod method;
		readonly ICallback callback;
		readonly IGraphUserCallback userCallback;

		public Request(Session session, string graphPath, Bundle parameters, HttpMethod httpMethod, ICallback callback)
		{
			this.session = session;
			this.graphPath = graphPath;
			Parameters = parameters ?? new Bundle();
			method = httpMethod;
			this.callback = callback;
		}

		Request(Session session, IGraphUserCallback callback) : this(session, "me", null, HttpMethod.Get, null) { userCallback = callback; }

		public Bundle Parameters { get; }

		public static Request NewMeRequest(Session session, IGraphUserCallback callback) => new Request(session, callback);

		public Task<Response> ExecuteAsync()
		{
			var profile = Session.Profile();
			var error = session == null || session.IsClosed || profile == null ? new FacebookRequestError(new FacebookException("No open Facebook session")) : null;
			if (error == null && method == HttpMethod.Post)
				AndroidHost.Phone.Record("facebook", "POST " + graphPath + " " + string.Join(" ", Parameters.KeySet().Select(k => k + "=" + Parameters.GetString(k))));
			var user = error == null && userCallback != null ? new Model.GraphUser(profile) : null;
			var response = new Response(error, user);
			AndroidHost.Phone.Post(() => {
				callback?.OnCompleted(response);
				userCallback?.OnCompleted(user, response);
			}, 0);
			return Task.FromResult(response);
		}

		public interface ICallback
		{
			void OnCompleted(Response response);
		}

		public interface IGraphUserCallback
		{
			void OnCompleted(Model.IGraphUser user, Response response);
		}
	}
}

namespace Xamarin.Facebook.Model
{
	public interface IGraphObject
	{
		IDictionary<string, Java.Lang.Object> AsMap();
		Java.Lang.Object GetProperty(string propertyName);
	}

	public interface IGraphPlace : IGraphObject
	{
		string Name { get; }
	}

	public interface IGraphUser : IGraphObject
	{
		string Id { get; }
		string FirstName { get; }
		string LastName { get; }
		IGraphPlace Location { get; }
	}

	class GraphUser : Java.Lang.Object, IGraphUser, IGraphPlace
	{
		readonly JsonNode profile;
		internal GraphUser(JsonNode profile) { this.profile = profile; }
		string Text(string key) => profile?[key] is JsonValue v ? v.ToString() : null;
		public string Id => Text("id");
		public string FirstName => Text("first_name");
		public string LastName => Text("last_name");
		public string Name => Text("name");
		public IGraphPlace Location => profile["location"] is JsonNode location ? new GraphUser(location) : null;
		public IDictionary<string, Java.Lang.Object> AsMap() =>
			((JsonObject)profile).ToDictionary(p => p.Key, p => (Java.Lang.Object)(p.Value is JsonValue v ? v.ToString() : p.Value?.ToJsonString()));
		public Java.Lang.Object GetProperty(string propertyName) => profile[propertyName]?.ToJsonString();
	}
}

namespace Xamarin.Facebook.Widget
{
	public class LoginButton
	{
		public interface IUserInfoChangedCallback
		{
			void OnUserInfoFetched(Model.IGraphUser user);
		}
	}
}

namespace Xamarin.Facebook.AppEvents
{
	public class AppEventsLogger : Java.Lang.Object { }
}

namespace FacebookMonoDroid
{
	public static class Resource
	{
		public static class String
		{
			public static int library_name;
		}
	}
}

namespace LinqToTwitter
{
	public class InMemoryCredentialStore
	{
		public string ConsumerKey { get; set; }
		public string ConsumerSecret { get; set; }
		public string OAuthToken { get; set; }
		public string OAuthTokenSecret { get; set; }
	}

	public class PinAuthorizer
	{
		public InMemoryCredentialStore CredentialStore { get; set; }
	}

	public class Status
	{
		public ulong StatusID { get; set; }
		public string Text { get; set; }
	}

	/// <summary>Tweets are recorded as sent by the authorizer's account.</summary>
	public class TwitterContext
	{
		static ulong lastId;
		readonly PinAuthorizer authorizer;
		public TwitterContext(PinAuthorizer authorizer) { this.authorizer = authorizer; }

		public Task<Status> TweetAsync(string status)
		{
			if (string.IsNullOrEmpty(authorizer?.CredentialStore?.OAuthToken))
				return Task.FromException<Status>(new UnauthorizedAccessException("Not authorized to tweet"));
			AndroidHost.Phone.Record("twitter", "tweet " + status);
			// Status ids count up from 1 over the run rather than being assigned by Twitter.
			return Task.FromResult(new Status { StatusID = ++lastId, Text = status });
		}
	}
}
