/*
 * Checks FeedViewModel's loaders against saved specs and submittals. A later load's result
 * replaces the earlier one in Specs or Submittals, so each assertion reads only the last load. The
 * specs differ in points, LastEventAt, place, location and hidden flag so each loader's filter and
 * order can be told apart.
 */
using System.Linq;
using System.Threading.Tasks;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.Core.Tests
{
	public class FeedTests : BackendTest
	{
		static string[] Titles(FeedViewModel feed) => feed.Specs.Select(s => s.Title).ToArray();

		[Fact]
		public async Task RecentAndTrendingListVisibleSpecsInOrderAndPage()
		{
			await SignUp("ann");
			// A, B and D differ in points and age; the hidden spec has the most points and a
			// submittal but must not appear in any list.
			await SaveSpec("A", points: 5, minutesAgo: 30);
			var b = await SaveSpec("B", points: 9, minutesAgo: 20);
			var hidden = await SaveSpec("Hidden", points: 100, hidden: true);
			await SaveSpec("D", points: 5, minutesAgo: 10);
			await SaveSubmittal(b);
			await SaveSubmittal(hidden);
			var feed = Get<FeedViewModel>();

			await feed.LoadRecentSpecs();
			// Recent orders by LastEventAt, newest first: D (10 min), B (20), A (30).
			Assert.Equal(new[] { "D", "B", "A" }, Titles(feed));
			await feed.LoadRecentSpecs(skip: 1, limit: 1);
			Assert.Equal(new[] { "B" }, Titles(feed));
			await feed.LoadTrendingSpecs();
			// Trending orders by points: B with 9, then the 5-point tie, where D, the newer, comes
			// before A.
			Assert.Equal(new[] { "B", "D", "A" }, Titles(feed));
			Assert.Equal("ann", feed.Specs[0].CreatedBy.Username);
			await feed.LoadRecentSubmittals();
			// Only B's submittal is listed; the one on the hidden spec is left out.
			Assert.Equal(b.ObjectId, Assert.Single(feed.Submittals).Spec.ObjectId);
		}

		[Fact]
		public async Task GeoLoadsKeepToTheirArea()
		{
			await SignUp("ann");
			// Near sits at place1 about a hundredth of a degree from here; Far lies a degree
			// north.
			await SaveSpec("Near", 40, -74, points: 1, locationId: "place1", minutesAgo: 5);
			await SaveSpec("Far", 41, -74, points: 2, minutesAgo: 1);
			await SaveSpec("Hidden", 40, -74, hidden: true, locationId: "place1");
			var here = new ParseGeoPoint(40.01, -74);
			ParseGeoPoint sw = new ParseGeoPoint(39.5, -74.5), ne = new ParseGeoPoint(40.5, -73.5);
			var feed = Get<FeedViewModel>();

			// A radius of 10 reaches only Near, while 100 also takes in Far.
			await feed.LoadNearbyTrendingSpecs(here, 10);
			Assert.Equal(new[] { "Near" }, Titles(feed));
			Assert.Equal(1, await feed.CountNearbyTrendingSpecs(here, 10));
			Assert.Equal(2, await feed.CountNearbyTrendingSpecs(here, 100));
			// Both geo boxes span latitudes 39.5 to 40.5, which leaves Far outside.
			await feed.LoadTrendingSpecsWithinGeoBox(sw, ne);
			Assert.Equal(new[] { "Near" }, Titles(feed));
			await feed.LoadRecentSpecsInGeobox(sw, ne);
			Assert.Equal(new[] { "Near" }, Titles(feed));
			await feed.LoadRecentNearbySpecs(here);
			// With no radius both come back in order of recency: Far (1 min) before Near (5 min).
			Assert.Equal(new[] { "Far", "Near" }, Titles(feed));
			await feed.LoadTrendingSpecsAtLocation("place1");
			// The place filter skips the hidden spec saved at the same place.
			Assert.Equal(new[] { "Near" }, Titles(feed));
			Assert.Equal(1, await feed.CountTrendingSpecsAtLocation("place1"));
		}

		[Fact]
		public async Task MyListsFindWhatTheUserMadeWonAndVotedFor()
		{
			var bob = await SignUp("bob");
			var bobs = await SaveSpec("Bob's", minutesAgo: 40);
			var answered = await SaveSpec("Answered by Ann", minutesAgo: 50);
			// Bob made two specs; Ann makes an open and a closed one, votes for Bob's first spec
			// and answers and accepts his second.
			var ann = await SignUp("ann");
			await SaveSpec("Open", minutesAgo: 30);
			var closed = await SaveSpec("Closed", minutesAgo: 20);
			closed.Status = StatusOptions.Closed;
			await closed.SaveAsync();
			await Get<VoteViewModel>().VoteFor(bobs);
			var submittals = Get<SubmittalViewModel>();
			submittals.Submittal = await SaveSubmittal(answered);
			await submittals.Accept();
			var feed = Get<FeedViewModel>();

			await feed.LoadMyRecentSpecs(ann.ObjectId);
			Assert.Equal(new[] { "Closed", "Open" }, Titles(feed));
			await feed.LoadMyRecentlyCreatedOpenSpecs(ann.ObjectId);
			Assert.Equal(new[] { "Open" }, Titles(feed));
			await feed.LoadMyRecentlyClosedSpecs(ann.ObjectId);
			// The closed list includes Bob's spec that Ann's accepted answer closed, next to her
			// own closed one.
			Assert.Equal(new[] { "Answered by Ann", "Closed" }, Titles(feed));
			await feed.LoadMyRecentVotedSpecs(ann.ObjectId);
			// The voted list holds her own specs plus Bob's, the one she voted for.
			Assert.Equal(new[] { "Closed", "Open", "Bob's" }, Titles(feed));
			await feed.LoadMyRecentSpecsAndSubmittals(ann.ObjectId);
			Assert.Equal(new[] { "Answered by Ann", "Closed", "Open" }, Titles(feed));
			await feed.LoadMyRecentSubmittals(ann.ObjectId);
			Assert.Equal(new[] { "Answered by Ann" }, Titles(feed));
			await feed.LoadMyRecentVotedSubmittals(ann.ObjectId);
			Assert.Equal(new[] { "Answered by Ann" }, Titles(feed));
			await feed.LoadMyRecentSpecs(bob.ObjectId);
			// Bob's list puts the spec Ann's answer closed ahead of his other one, though it was
			// saved with the older LastEventAt.
			Assert.Equal(new[] { "Answered by Ann", "Bob's" }, Titles(feed));
		}

		[Fact]
		public async Task VotedSubmittalsAreFoundThroughTheVote()
		{
			await SignUp("bob");
			var spec = await SaveSpec("Bob's");
			var submittals = Get<SubmittalViewModel>();
			submittals.Submittal = await SaveSubmittal(spec);
			await submittals.Accept();
			var ann = await SignUp("ann");
			var feed = Get<FeedViewModel>();
			await feed.LoadMyRecentVotedSubmittals(ann.ObjectId);
			// Ann has no voted submittals until she votes for Bob's accepted one; the list then
			// shows its spec's title.
			Assert.Empty(feed.Specs);

			await Get<VoteViewModel>().VoteFor(submittals.Submittal);
			await feed.LoadMyRecentVotedSubmittals(ann.ObjectId);
			Assert.Equal(new[] { "Bob's" }, Titles(feed));
		}
	}
}
