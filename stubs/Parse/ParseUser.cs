// Stand-in for the Parse .NET SDK: users, sessions, Facebook-linked log-in and cloud functions.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Parse
{
	public class ParseUser : ParseObject
	{
		internal string password;

		public static ParseUser CurrentUser { get; internal set; }

		[ParseFieldName("username")]
		public string Username {
			get { return GetProperty<string>("Username"); }
			set { SetProperty(value, "Username"); }
		}

		[ParseFieldName("email")]
		public string Email {
			get { return GetProperty<string>("Email"); }
			set { SetProperty(value, "Email"); }
		}

		public string Password {
			set { password = value; }
		}

		public Task SignUpAsync() => Backend.Call(() => Backend.SignUp(this));

		public static Task<ParseUser> LogInAsync(string username, string password) =>
			Backend.Call(() => Backend.LogIn(username, password));

		public static void LogOut() => Backend.SetCurrentUser(null);

		/// <summary>Records a password-reset request for the user with this e-mail.</summary>
		public static Task RequestPasswordResetAsync(string email) => Backend.Call(() => Backend.RequestPasswordReset(email));
	}

	public static class ParseFacebookUtils
	{
		/// <summary>Logs in the user linked to this Facebook id, signing one up when none is.</summary>
		public static Task<ParseUser> LogInAsync(string facebookId, string accessToken, DateTime expiration) =>
			Backend.Call(() => Backend.LogInWithFacebook(facebookId, accessToken, expiration));
	}

	public static class ParseCloud
	{
		public static Task<T> CallFunctionAsync<T>(string name, IDictionary<string, object> parameters) =>
			CallFunctionAsync<T>(name, parameters, CancellationToken.None);

		public static Task<T> CallFunctionAsync<T>(string name, IDictionary<string, object> parameters, CancellationToken cancellationToken)
		{
			if (cancellationToken.IsCancellationRequested)
				return Task.FromCanceled<T>(cancellationToken);
			return Backend.Call(() => (T)CloudFunctions.Run(name, parameters));
		}
	}
}
