/*
 * Checks the feed the signed-in user lands on: its trending and newest orders, hidden specs left
 * out, voting from a row, pull to refresh, the empty message and closed specs with their accepted
 * answers. Each test saves specs as ann through AppTest's helpers and then calls Start so the app
 * loads them.
 */
using System.Linq;
using AndroidHost;
using Galratec.Core.Models;
using Parse;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class FeedTests : AppTest
	{
		[Fact]
		public void TheSignedInUserLandsOnTheFeedWithItsTwoOrders()
		{
			SignUp("ann");
			SaveSpec("Museum", points: 9);
			SaveSpec("Pier", points: 1);
			SaveSpec("Secret", points: 99, hidden: true);
			SaveSpec("Market", points: 5);
			Start();

			Assert.IsType<FeedActivity>(Phone.Top);
			// Trending sorts by points, 9, 5, then 1; Secret has 99 but is hidden, so it never
			// shows.
			Assert.Equal(new[] { "Museum", "Market", "Pier" }, Texts("textTitle"));
			Phone.Row("viewPager", 1);
			Assert.Contains("page 2/2 Newest", Phone.Screen());
			// The second page lists the newest first: Market was saved last, then Pier, then
			// Museum.
			Assert.Equal(new[] { "Market", "Pier", "Museum" }, Texts("textTitle"));
		}

		[Fact]
		public void AVoteRaisesASpecOnTrending()
		{
			SignUp("ann");
			SaveSpec("Market");
			SaveSpec("Museum");
			Start();
			Assert.Equal(new[] { "Museum", "Market" }, Texts("textTitle"));

			// One vote on the second row, Market, moves it above Museum once the list is
			// refreshed.
			Phone.Tap("imageButtonVote", 1);
			Phone.Tap("swipeRefreshList");
			Assert.Equal(new[] { "Market", "Museum" }, Texts("textTitle"));
		}

		[Fact]
		public void AnEmptyBackendShowsTheNoSpecsMessage()
		{
			SignUp("ann");
			Start();
			Assert.IsType<FeedActivity>(Phone.Top);
			Assert.Equal("No specs here yet. Ask for one!", Phone.Toasts.Last());
		}

		[Fact]
		public void VoteOnASpecRowAndTakeTheVoteBack()
		{
			SignUp("ann");
			var spec = SaveSpec("Market");
			Start();

			Phone.Tap("imageButtonVote");
			Assert.Equal("1", Text("imageButtonVote"));
			Assert.Equal(1, new ParseQuery<Vote>().WhereEqualTo("spec", spec).CountAsync().Result);

			// The second tap waits until the button shows "1" on its default background again,
			// which WaitFor polls for up to 10 seconds.
			WaitFor(() => Phone.Screen().Contains("\"1\" background ButtonDefault"));
			Phone.Tap("imageButtonVote");
			Assert.Equal("0", Text("imageButtonVote"));
			Assert.Equal(0, new ParseQuery<Vote>().CountAsync().Result);
		}

		[Fact]
		public void PullToRefreshShowsASpecSavedMeanwhile()
		{
			SignUp("ann");
			SaveSpec("Market", points: 5);
			Start();
			// Museum is saved after the app has loaded the feed, so it shows only after the
			// refresh.
			SaveSpec("Museum", points: 9);
			Assert.Equal(new[] { "Market" }, Texts("textTitle"));

			Phone.Tap("swipeRefreshList");
			Assert.Equal(new[] { "Museum", "Market" }, Texts("textTitle"));
		}

		[Fact]
		public void AFeedOfOpenAndClosedSpecsScrollsWithoutAnError()
		{
			SignUp("ann");
			SaveSpec("Market");
			AnswerAndAccept(SaveSpec("Pier"), "Gorgeous tonight");
			Start();

			// Scrolled to row 1, no answer notes are in view; back at row 0, the closed Pier spec
			// shows its accepted answer's notes, and no error dialog has opened.
			Phone.Scroll("listFeed", 1);
			Assert.Empty(Texts("textSubmittalNotes"));
			Phone.Scroll("listFeed", 0);
			Assert.Null(Phone.TopDialog);
			Assert.Equal(new[] { "Pier", "Market" }, Texts("textTitle"));
			Assert.Equal(new[] { "Gorgeous tonight" }, Texts("textSubmittalNotes"));
		}

		[Fact]
		public void TappingAClosedSpecShowsIt()
		{
			SignUp("ann");
			AnswerAndAccept(SaveSpec("Pier"), "Gorgeous tonight");
			Start();
			// The 1x1 Png from AppTest shows as the answer's picture in the feed row and again in
			// the opened spec.
			Assert.Contains("imageSubmittal ImageView picture 1x1", Phone.Screen());

			Phone.Row("listFeed", 0);
			Assert.IsType<SpecViewActivity>(Phone.Top);
			Assert.Equal("Pier", Text("textTitle"));
			Assert.Equal("Gorgeous tonight", Text("textSubmittalNotes"));
			Assert.Contains("imageSubmittal ImageView picture 1x1", Phone.Screen());
			Assert.Null(Phone.TopDialog);
		}
	}
}
