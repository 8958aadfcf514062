/*
 * Walks the Android app's navigation drawer and settings screen for a signed-in user. xUnit builds
 * a fresh instance for each test, so the constructor signs ann up, saves her first and last names
 * and starts the app before every test runs. OpenSettings opens the drawer from the home menu and
 * picks its first option, which the settings tests build on.
 */
using System;
using AndroidHost;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class NavigationTests : AppTest
	{
		public NavigationTests()
		{
			var user = SignUp("ann");
			user.FirstName = "Ann";
			user.LastName = "Lee";
			// The names are saved to the backend before Start so the settings screen can show
			// them.
			user.SaveAsync().Wait();
			Start();
		}

		static void OpenSettings()
		{
			Phone.Menu("home");
			// The drawer must be open before its first option, the settings entry, can be picked.
			Assert.Contains("myDrawerLayout DrawerLayout open", Phone.Screen());
			Phone.Row("listOptions", 0);
		}

		[Fact]
		public void TheDrawerOpensTheSettingsOfTheSignedInUser()
		{
			OpenSettings();
			Assert.IsType<SettingsView>(Phone.Top);
			Assert.Equal(("Ann", "Lee", "ann@example.com"), (Text("tvFirstName"), Text("tvLastName"), Text("tvEmail")));
		}

		[Fact]
		public void ANotificationSettingIsStoredAndReadBack()
		{
			OpenSettings();
			Phone.Check("cbUpvotePushNotifications");
			// Re-queries the user by id on each call, so the check reads the stored value rather
			// than the local current user.
			Func<bool> stored = () => new ParseQuery<User>().GetAsync(UserViewModel.Current.User.ObjectId).Result
				.GetSettingSafe<bool>(User.SettingsKeys.SendUpvotePushNotifications);
			Assert.True(stored());

			Phone.Back();
			OpenSettings();
			// Reopening settings shows the stored upvote choice checked and the untouched nearby
			// choice unchecked.
			Assert.Contains("cbUpvotePushNotifications CheckBox [x]", Phone.Screen());
			Assert.Contains("cbNearbyPushNotifications CheckBox [ ]", Phone.Screen());
			// A second check clears the box and the stored value with it.
			Phone.Check("cbUpvotePushNotifications");
			Assert.False(stored());
		}

		[Fact]
		public void ALinkOpensItsPage()
		{
			OpenSettings();
			Phone.Tap("tvTermsofUse");
			// The last intent the host recorded is the view intent for the terms page.
			var intent = Phone.Intents[Phone.Intents.Count - 1];
			Assert.Equal((Android.Content.Intent.ActionView, "http://kb.help-center.example/terms"), (intent.Action, intent.Data.ToString()));
		}

		[Fact]
		public void SignOutReturnsToTheSlider()
		{
			OpenSettings();
			Phone.Tap("tvSignOut");
			// Signing out leaves the slider as the only activity and no current ParseUser.
			Assert.IsType<Chunk1TestActivity>(Phone.Top);
			Assert.Single(Phone.Activities);
			Assert.Null(ParseUser.CurrentUser);
		}

		/// <summary>
		/// Each drawer item maps to the screen it opens; both the map and myspecs items open
		/// MapActivity, and none of them raises a dialog.
		/// </summary>
		[Theory]
		[InlineData("menu_navigation_trending", typeof(NearbyActivity))]
		[InlineData("menu_navigation_myrequests", typeof(MyRequestsActivity))]
		[InlineData("menu_navigation_map", typeof(MapActivity))]
		[InlineData("menu_navigation_notifications", typeof(NotificationsActivity))]
		[InlineData("menu_navigation_newcontent", typeof(CombinedCreateRequestPostSpecActivity))]
		[InlineData("menu_navigation_myspecs", typeof(MapActivity))]
		[InlineData("menu_navigation_profile", typeof(HomeView))]
		public void EachNavigationActionStartsItsScreen(string item, Type screen)
		{
			Phone.Menu(item);
			Assert.IsType(screen, Phone.Top);
			Assert.Null(Phone.TopDialog);
		}
	}
}
