/*
 * Checks Facebook sign-in from the slider: the profile JSON set in FACEBOOK_ACCOUNT becomes the
 * user's fields, a second sign-in finds the same user, and a sign-in that does not complete stores
 * nothing.
 */
using System;
using AndroidHost;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class SocialTests : AppTest
	{
		/// <summary>
		/// Profile JSON with nested location, age range and picture objects that the sign-in maps
		/// onto the user's fields.
		/// </summary>
		const string Profile = @"{""id"":""1001"",""first_name"":""Ann"",""last_name"":""Lee"",""email"":""ann@example.com"",""gender"":""female"",
			""location"":{""name"":""Paris, France""},""age_range"":{""min"":21},""picture"":{""data"":{""url"":""http://127.0.0.1:9/ann.png""}}}";

		[Fact]
		public void FacebookSignInCreatesTheUserOnceAndOpensTheFeed()
		{
			Environment.SetEnvironmentVariable("FACEBOOK_ACCOUNT", Profile);
			Phone.Tap("buttonJoinFacebook");
			Assert.IsType<FeedActivity>(Phone.Top);
			var user = UserViewModel.Current.User;
			// The handle is the first name plus the last name's initial: "Ann" and "Lee" give "Ann
			// L.".
			Assert.Equal(("Ann", "Lee", "ann@example.com", "female", "Paris, France", "Ann L."),
				(user.FirstName, user.LastName, user.Email, user.Gender, user.Location, user.Handle));
			Assert.Equal(21, Convert.ToInt32(user.AgeRange["min"]));
			Assert.Equal("http://127.0.0.1:9/ann.png", user.ProfilePictureUrl);

			// Signing in again after logging out must find the existing user rather than add one,
			// so exactly one user row exists.
			ParseUser.LogOut();
			Start();
			Phone.Tap("buttonJoinFacebook");
			Assert.Equal(user.ObjectId, UserViewModel.Current.User.ObjectId);
			Assert.Equal(1, new ParseQuery<User>().CountAsync().Result);
		}

		[Fact]
		public void ACancelledSignInLeavesNoUser()
		{
			// With no account set in this test, the tap keeps the slider on top and creates no
			// user.
			Phone.Tap("buttonJoinFacebook");
			Assert.IsType<Chunk1TestActivity>(Phone.Top);
			Assert.Null(ParseUser.CurrentUser);
			Assert.Equal(0, new ParseQuery<User>().CountAsync().Result);
		}
	}
}
