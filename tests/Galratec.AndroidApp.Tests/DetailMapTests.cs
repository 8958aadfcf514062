/*
 * Covers a post's detail screen, the post's map and the spec map. Most tests call OpenBobsPost,
 * which stores a post by bob with two comments, signs ann up, restarts the app and opens the post
 * through the trending screen. The post field keeps the saved post so backend queries can filter
 * votes on it. Checks read view texts, the screen dump, the intents the phone recorded and counts
 * of stored Comment and Vote objects.
 */
using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Newtonsoft.Json.Linq;
using Parse;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class DetailMapTests : AppTest
	{
		Post post;

		/// <summary>Bob's post with two comments; Ann opens it from the nearby list.</summary>
		void OpenBobsPost()
		{
			var bob = SignUp("bob");
			post = SavePost("Busy market");
			foreach (var text in new[] { "First!", "Second" })
				Get<PostViewModel>().AddComment(new Comment { CreatedBy = bob, Text = text }, post).Wait();
			SignUp("ann");
			Start();
			OpenTheFirstPost();
		}

		static void OpenTheFirstPost()
		{
			Phone.Menu("menu_navigation_trending");
			Phone.Tap("mainImage");
			Phone.Tap("mainImage");
			Phone.Tap("mainImage");
			Phone.Row("listFeed", 0);
			Assert.IsType<PostDetailActivity>(Phone.Top);
		}

		[Fact]
		public void APostShowsItsDetailsAndCommentsOldestFirst()
		{
			OpenBobsPost();
			// The post is 0.01 degree of latitude from AppTest's 40,-74 location: 3958.8 mi × 0.01
			// × π/180 ≈ 0.69 mi, shown as "0.7 mi"; "now" is its age, as it was just saved.
			Assert.Equal(("Busy market", "bob", "now", "0.7 mi", "0 Votes"),
				(Text("textPostText"), Text("textPosterName"), Text("textPostDate"), Text("textDistance"), Text("textVoteCount")));
			Assert.Equal(new[] { "First!", "Second" }, Texts("textViewComment"));
			Assert.Equal("2 comments", Text("textCommentCount"));
		}

		[Fact]
		public void ACommentIsAddedAndAnEmptyOneCannotBeSent()
		{
			OpenBobsPost();
			// With the comment field empty the tap stores nothing, so the count stays at the two
			// comments OpenBobsPost added.
			Phone.Tap("buttonAddComment");
			Assert.Equal(2, new ParseQuery<Comment>().CountAsync().Result);

			Phone.Type("textAddComment", "Nice one");
			Phone.Tap("buttonAddComment");
			Assert.Equal(new[] { "First!", "Second", "Nice one" }, Texts("textViewComment"));
			Assert.Equal(3, new ParseQuery<Comment>().CountAsync().Result);
		}

		[Fact]
		public void VoteOnThePostAndTakeTheVoteBack()
		{
			OpenBobsPost();
			Phone.Tap("layoutUpvote");
			Assert.Equal("1 Vote", Text("textVoteCount"));
			Assert.Equal(1, new ParseQuery<Vote>().WhereEqualTo("post", post).CountAsync().Result);
			// The second tap takes the vote back, and no Vote is left in the backend at all.
			Phone.Tap("layoutUpvote");
			Assert.Equal("0 Votes", Text("textVoteCount"));
			Assert.Equal(0, new ParseQuery<Vote>().CountAsync().Result);
		}

		[Fact]
		public void APostWhosePictureCannotBeFetchedOpensWithoutIt()
		{
			var bob = SignUp("bob");
			new Post { Text = "Busy market", CreatedBy = bob, GeoPoint = new ParseGeoPoint(40.01, -74), Image = new ParseFile("a.png", Png) }.SaveAsync().Wait();
			SignUp("ann");
			// The data file is edited directly: emptying "files" removes the stored picture while
			// the post still refers to it, and Start then runs the app over the edited data.
			var dataFile = Environment.GetEnvironmentVariable("PARSE_STANDIN_DATA");
			var data = JObject.Parse(File.ReadAllText(dataFile));
			data["files"] = new JObject();
			File.WriteAllText(dataFile, data.ToString());
			Start();
			OpenTheFirstPost();
			Assert.Equal("Busy market", Text("textPostText"));
			// No loading indicator is left on screen for the picture that cannot be fetched.
			Assert.DoesNotContain("progressBarImageLoading", Phone.Screen());
		}

		[Fact]
		public void SharingAPostOffersItsTextAndPage()
		{
			OpenBobsPost();
			Phone.Tap("layoutShare");
			// The last recorded intent is the chooser; the intent actually shared is held in its
			// ExtraIntent extra.
			var chooser = Phone.Intents[Phone.Intents.Count - 1];
			var shared = (Android.Content.Intent)chooser.Extras.Get(Android.Content.Intent.ExtraIntent);
			// The shared text is the post text, a newline and a page URL ending in the post id and
			// the text with spaces turned to hyphens, so "Busy market" becomes "Busy-market".
			Assert.Equal("Busy market\nhttp://spark-posts.example/posts/" + post.ObjectId + "/Busy-market", shared.GetStringExtra(Android.Content.Intent.ExtraText));
		}

		[Fact]
		public void ThePostsMapHasOneMarkerAtThePost()
		{
			OpenBobsPost();
			Phone.Tap("layoutViewMap");
			Assert.IsType<PostDetailMapActivity>(Phone.Top);
			var screen = Phone.Screen();
			// Exactly one marker: the first at the post's place and no second.
			Assert.Contains("marker 0: (40.01,-74)", screen);
			Assert.DoesNotContain("marker 1:", screen);
		}

		[Fact]
		public void TheSpecMapShowsTheSpecsAroundTheOneChosenSelected()
		{
			SignUp("ann");
			SaveSpec("Market", points: 5);
			SaveSpec("Museum", points: 1, lat: 40.02);
			Start();
			// Trending order puts Market (5 points) above Museum (1 point), so row 1 opens Museum.
			Phone.Row("listFeed", 1);
			Assert.IsType<MapActivity>(Phone.Top);
			var screen = Phone.Screen();
			// The chosen spec is marker 0 and the other spec follows as marker 1, with a different
			// icon.
			Assert.Contains("marker 0: (40.02,-74) Museum icon marker_open_white", screen);
			Assert.Contains("marker 1: (40.01,-74) Market icon marker_open_red", screen);
			Assert.Equal("Museum", Text("textTitle"));
			Assert.Null(Phone.TopDialog);
		}
	}
}
