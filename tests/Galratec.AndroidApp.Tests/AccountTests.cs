using System.Linq;
using AndroidHost;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class AccountTests : AppTest
	{
		static void OpenSignup(string email, string password)
		{
			Phone.Tap("buttonJoinEmail");
			Phone.Type("EmailEditText", email);
			Phone.Type("PasswordEditText", password);
		}

		[Fact]
		public void SignUpOpensTheProfileScreen()
		{
			OpenSignup("Ann@Example.com", "secret1");
			Phone.Tap("SignupButton");
			Assert.IsType<SignupProfileActivity>(Phone.Top);
			Assert.Equal("ann@example.com", UserViewModel.Current.User.Username);
		}

		[Fact]
		public void SignUpRefusesABadEmailThenAShortPassword()
		{
			OpenSignup("not-an-email", "secret1");
			Phone.Tap("SignupButton");
			Assert.Equal("Please enter a valid email address.", Phone.Toasts.Last());
			// The email is fixed so the next tap gets past the email check to the length check:
			// "short" has 5 characters, one under the minimum of 6.
			Phone.Type("EmailEditText", "ann@example.com");
			Phone.Type("PasswordEditText", "short");
			Phone.Tap("SignupButton");
			Assert.Equal("Your password must be at least 6 characters.", Phone.Toasts.Last());
			Assert.IsType<EmailSignupActivity>(Phone.Top);
			Assert.Null(ParseUser.CurrentUser);
		}

		[Fact]
		public void LogInChecksItsFieldsAndTheCredentials()
		{
			SignUp("bob");
			// SignUp leaves bob as the current user, so he is logged out and the app restarted
			// before the log-in screen is reached.
			ParseUser.LogOut();
			Start();
			Phone.Tap("buttonJoinEmail");
			Phone.Tap("ExistingAccountButton");
			Assert.IsType<EmailLoginActivity>(Phone.Top);

			Phone.Tap("LoginButton");
			Assert.Contains("Please enter your email and password.", Phone.Screen());
			// Each alert is closed with OK before the fields are filled in again.
			Phone.Dialog("OK");

			Phone.Type("EmailEditText", "bob@example.com");
			Phone.Type("PasswordEditText", "wrong-password");
			Phone.Tap("LoginButton");
			Assert.Contains("Log in failed. Please check your email and password.", Phone.Screen());
			Phone.Dialog("OK");
			Assert.Null(ParseUser.CurrentUser);

			Phone.Type("PasswordEditText", "secret1");
			Phone.Tap("LoginButton");
			Assert.Equal("bob", UserViewModel.Current.User.Handle);
			Assert.IsType<FeedActivity>(Phone.Top);
		}

		[Fact]
		public void ForgotPasswordAsksTheBackendForAKnownEmailOnly()
		{
			SignUp("cy");
			ParseUser.LogOut();
			Start();
			Phone.Tap("buttonJoinEmail");
			Phone.Tap("ExistingAccountButton");
			Phone.Tap("ForgotPasswordButton");
			// This address belongs to no signed-up user, so the request is refused and the screen
			// stays open.
			Phone.Type("EmailEditText", "nobody@example.com");
			Phone.Tap("ResetPasswordButton");
			Assert.Contains("No user found with email nobody@example.com", Phone.Screen());
			Phone.Dialog("OK");
			Assert.IsType<ForgotPasswordActivity>(Phone.Top);

			Phone.Type("EmailEditText", "cy@example.com");
			Phone.Tap("ResetPasswordButton");
			Assert.IsType<EmailLoginActivity>(Phone.Top);
		}

		[Fact]
		public void TheProfileScreenSavesTheHandleAndPhoto()
		{
			OpenSignup("dee@example.com", "secret1");
			Phone.Tap("SignupButton");
			Phone.Tap("handleLabel");
			Phone.Type("handleEditText", "Dee D.");
			Phone.Tap("changeProfileImageImageView");
			Phone.Tap("takePhotoButton");
			Phone.Tap("saveEditButton");

			Assert.IsType<FeedActivity>(Phone.Top);
			// The user is fetched again by id, so the checks see what the backend stored rather
			// than the object in memory.
			var stored = new ParseQuery<User>().GetAsync(UserViewModel.Current.User.ObjectId).Result;
			Assert.Equal("Dee D.", stored.Handle);
			Assert.StartsWith("http://127.0.0.1:", stored.ProfilePictureUrl);
		}
	}
}
