/*
 * Drives the Android app's list screens through the test host's Phone: every test seeds the
 * backend with SignUp and the Save helpers, calls Start, opens a screen by its menu item and then
 * checks the texts of named views or the posts held in PostCache. Taps, scrolls and row picks all
 * go through the same Phone, so each check sees the screen as the earlier steps left it. The cases
 * cover the nearby feed and its paging, a post without a location, the onboarding cards and
 * teleport list, the user's requests and specs, the profile's activity and notifications.
 */
using System.Linq;
using AndroidHost;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;
using Activity = Galratec.Core.Models.Activity;

namespace Galratec.AndroidApp.Tests
{
	public class ListTests : AppTest
	{
		/// <summary>
		/// Two taps on mainImage move past the first onboarding card to the second one, which holds
		/// the teleport button.
		/// </summary>
		static void CompleteOnboarding()
		{
			Phone.Tap("mainImage");
			Phone.Tap("mainImage");
		}

		[Fact]
		public void NearbyListsPostsByScoreAndPagesOn()
		{
			SignUp("ann");
			// Two posts at the default location and one farther off carry the votes; the 22
			// unvoted fillers lie between them in distance, giving 25 posts in all.
			SavePost("Few votes", voteCount: 1);
			SavePost("Many votes", voteCount: 9);
			SavePost("Far away", 41, -74, voteCount: 9);
			for (var i = 0; i < 22; i++)
				SavePost("Filler " + i, 40.5, -74);
			Start();

			Phone.Menu("menu_navigation_trending");
			Assert.Equal(new[] { "Many votes", "Few votes" }, Texts("textTitle").Take(2));
			// The first page holds 20 of the 25 posts.
			Assert.Equal(20, PostCache.Posts.Count);
			// Scrolling the feed to row 18 loads the next page and brings the cache to all 25;
			// "Far away" ranks third, ahead of the nearer but unvoted fillers.
			Phone.Scroll("listFeed", 18);
			Assert.Equal(25, PostCache.Posts.Count);
			Assert.Equal("Far away", PostCache.Posts[2].Post.Text);
			Assert.StartsWith("Filler", PostCache.Posts.Last().Post.Text);
		}

		[Fact]
		public void APostWhoseDistanceFailsIsListedWithTheOthers()
		{
			SignUp("ann");
			SavePost("Here", voteCount: 9);
			// Saved straight through the model without a GeoPoint, so this post has no location to
			// measure a distance from.
			new Post { Text = "Nowhere", CreatedBy = UserViewModel.Current.User }.SaveAsync().Wait();
			Start();

			Phone.Menu("menu_navigation_trending");
			// Opening the list raises a dialog that is dismissed with OK; the unlocated post is
			// still listed, after the located one.
			Phone.Dialog("OK");
			Assert.Equal(new[] { "Here", "Nowhere" }, Texts("textTitle"));
		}

		[Fact]
		public void TheOnboardingCardsShowOnceAndCanTeleport()
		{
			SignUp("ann");
			SavePost("Here");
			SavePost("In Paris", 48.86, 2.35);
			new TeleportLocation { Name = "Paris", GeoPoint = new ParseGeoPoint(48.85, 2.35), Active = true }.SaveAsync().Wait();
			Start();

			Phone.Menu("menu_navigation_trending");
			Assert.Equal("This is a post. Share your own to show what is happening around you.", Text("txtMessagePage1"));
			CompleteOnboarding();
			Assert.Equal("Teleport to see what is happening in Nearby!", Text("txtMessagePage2"));
			Phone.Tap("imgTeleport");
			// Tapping teleport closes the onboarding cards; the list then shows each active place
			// followed by the "None of the Above" row.
			Assert.Empty(Phone.FindAll("mainImage"));
			Assert.Equal(new[] { "Paris", "None of the Above" }, Texts("placeNameTextView").Concat(Texts("teleportText")));

			// Picking Paris moves the nearby location there, so the post saved in Paris leads the
			// feed.
			Phone.Row("listTeleport", 0);
			Assert.Equal("Paris", Text("textNearbyLocation"));
			Assert.Equal("In Paris", Texts("textTitle").First());

			// Reopening the trending screen shows no onboarding card a second time.
			Phone.Back();
			Phone.Menu("menu_navigation_trending");
			Assert.Empty(Phone.FindAll("mainImage"));
		}

		[Fact]
		public void TeleportPlacesScrolledBackToShowEachPlace()
		{
			SignUp("ann");
			SavePost("Here");
			for (var i = 0; i < 10; i++)
				new TeleportLocation { Name = "Place " + i, GeoPoint = new ParseGeoPoint(41 + i, -74), Active = true }.SaveAsync().Wait();
			Start();
			Phone.Menu("menu_navigation_trending");
			CompleteOnboarding();
			Phone.Tap("imgTeleport");

			// Scrolling three rows down and back to the top rebinds the first eight rows to place
			// names; the trailing teleport text row is not among them.
			Phone.Scroll("listTeleport", 3);
			Phone.Scroll("listTeleport", 0);
			Assert.Equal(8, Texts("placeNameTextView").Length);
			Assert.Empty(Texts("teleportText"));
		}

		[Fact]
		public void MyRequestsAndMySpecsListTheUsersOwn()
		{
			SignUp("bob");
			var bobsRequest = SaveSpec("Bob's request");
			SaveSpec("Bob's other request");
			SignUp("ann");
			SaveSpec("Ann's request");
			// Ann answers Bob's first request and it is accepted, so it shows under her specs
			// while her requests list only what she asked herself.
			AnswerAndAccept(bobsRequest, "Ann's answer");
			Start();

			Phone.Menu("menu_navigation_myrequests");
			Assert.Equal(new[] { "Ann's request" }, Texts("textTitle"));
			// MySpecsActivity is opened from the top activity, and RunUntilIdle lets its list load
			// before the texts are read.
			MySpecsActivity.Show(Phone.Top);
			Phone.RunUntilIdle();
			Assert.Equal(new[] { "Bob's request" }, Texts("textTitle"));
			Assert.Equal(new[] { "Ann's answer" }, Texts("textSubmittalNotes"));
		}

		[Fact]
		public void AUsersHomeShowsTheirRecentActivity()
		{
			SignUp("bob");
			SavePost("Sunny square");
			SignUp("ann");
			Start();
			Phone.Menu("menu_navigation_trending");
			Phone.Row("listFeed", 0);
			Phone.Type("textAddComment", "Still sunny");
			Phone.Tap("buttonAddComment");
			// Ann comments and then upvotes Bob's post; her profile lists these actions newest
			// first.
			Phone.Tap("layoutUpvote");
			Phone.Back();

			Phone.Menu("menu_navigation_profile");
			Assert.Equal("ann", Text("textUserHandle"));
			Assert.Equal(new[] { "ann upvoted", "ann commented" }, Texts("textAction"));
			Assert.Equal(new[] { "Sunny square", "Still sunny" }, Texts("textTitle"));
		}

		[Fact]
		public void NotificationsListNewestFirstAndBecomeRead()
		{
			var ann = SignUp("ann");
			var bob = SignUp("bob");
			var notifications = Get<NotificationViewModel>();
			foreach (var message in new[] { "first", "second" })
				notifications.SaveNotification(new Notification { Target = ann, Initiator = bob, Message = message, HasRead = false }).Wait();
			// Logs ann back in after bob's sign-up, so the screen opened after Start belongs to
			// the notifications' target.
			Get<UserViewModel>().Login("ann@example.com", "secret1").Wait();
			Start();

			Phone.Menu("menu_navigation_notifications");
			Assert.Equal(new[] { "second", "first" }, Texts("textMessageAtNotification"));
			// Opening the list marks both notifications read, so ann's unread count drops to zero.
			Assert.Equal(0, notifications.CountUnreadForUser(ann).Result);
		}

		[Fact]
		public void WithNoNotificationsTheEmptyStateShows()
		{
			SignUp("ann");
			Start();
			Phone.Menu("menu_navigation_notifications");
			Assert.Equal(("No notifications yet", "#staytuned"), (Text("textNoNotificationsTitle"), Text("textNoNotificationsHashtag")));
		}
	}
}
