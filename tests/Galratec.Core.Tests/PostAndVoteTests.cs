/*
 * Checks PostViewModel and VoteViewModel: saving, loading and indexing a post, trending ranks with
 * paging and cancellation, comments and their count, and votes on posts, specs and submittals with
 * their counts and removal.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.Core.Tests
{
	public class PostAndVoteTests : BackendTest
	{
		[Fact]
		public async Task SavePostLoadPostAndIndexIt()
		{
			var ann = await SignUp("ann");
			// The handle is saved before the post so the indexed creator carries it.
			ann.Handle = "Ann A.";
			await ann.SaveAsync();
			var posts = Get<PostViewModel>();
			posts.Post = new Post {
				Text = "Look", CreatedBy = ann, GeoPoint = new ParseGeoPoint(1, 2), Address = "1 Main St", LocationId = "p1",
				LocationName = "Cafe", Image = new ParseFile("p.jpg", new byte[] { 9 })
			};
			await posts.SavePost();

			await posts.LoadPost(posts.Post.ObjectId);
			// The index copies Address into Location.Street and LocationName into Place.Name.
			var indexed = IndexedPost.FromPost(posts.Post);
			Assert.Equal("Ann A.", indexed.CreatedBy.Handle);
			Assert.Equal("1 Main St", indexed.Location.Street);
			Assert.Equal("Cafe", indexed.Place.Name);
			// The image URL points at a local HTTP server that serves back the one saved byte.
			Assert.Equal(new byte[] { 9 }, await new System.Net.Http.HttpClient().GetByteArrayAsync(indexed.ImageUrl));
			Assert.StartsWith("http://127.0.0.1:", indexed.ImageUrl);
		}

		[Fact]
		public async Task TrendingRanksByScoreAndPages()
		{
			await SignUp("ann");
			var quiet = await SavePost("quiet");
			var loved = await SavePost("loved");
			var far = await SavePost("far but loved", 50, 10);
			var votes = Get<VoteViewModel>();
			// loved is voted for through the post object and far through its id; quiet gets no
			// vote.
			await votes.VoteFor(loved);
			await votes.VoteForPost(far.ObjectId);
			var posts = Get<PostViewModel>();

			var all = await posts.Trending();
			Assert.Equal("quiet", all.Last().Post.Text);
			// Without a location the scores never rise down the list, and quiet, with no vote,
			// scores strictly lowest.
			Assert.True(all[0].Score >= all[1].Score && all[1].Score > all[2].Score);
			// From 40, -74 with a user id, distance pulls far behind quiet despite its vote, and
			// HasVoted marks the posts that user voted for.
			var nearby = await posts.Trending(40, -74, UserViewModel.Current.User.ObjectId);
			Assert.Equal(new[] { "loved", "quiet", "far but loved" }, nearby.Select(p => p.Post.Text).ToArray());
			Assert.True(nearby[0].Post.HasVoted);
			Assert.False(nearby[1].Post.HasVoted);
			// Skip 1 and take 1 return the second nearby post; a null user id is accepted.
			var page = await posts.Trending(40, -74, null, skip: 1, take: 1);
			Assert.Equal("quiet", Assert.Single(page).Post.Text);
			// A token cancelled beforehand makes Trending throw an OperationCanceledException or a
			// subclass of it.
			await Assert.ThrowsAnyAsync<OperationCanceledException>(() => posts.Trending(new CancellationToken(true)));
		}

		[Fact]
		public async Task CommentsAreAddedAndListedOldestFirst()
		{
			await SignUp("ann");
			var post = await SavePost("p");
			var posts = Get<PostViewModel>();
			await posts.AddComment(new Comment { Text = "first", CreatedBy = UserViewModel.Current.User }, post);
			// The second comment is added by post id, the others by post object; both forms count.
			await posts.AddComment(new Comment { Text = "second", CreatedBy = UserViewModel.Current.User }, post.ObjectId);
			await posts.AddComment(new Comment { Text = "third", CreatedBy = UserViewModel.Current.User }, post);

			Assert.Equal(new[] { "first", "second", "third" }, (await posts.GetCommentsForPost(post)).Select(c => c.Text));
			// Skip 1 and take 1 yield the second comment, with its creator included.
			var page = await posts.GetCommentsForPost(post.ObjectId, 1, 1);
			Assert.Equal("second", Assert.Single(page).Text);
			Assert.Equal("ann", page[0].CreatedBy.Username);
			// Each added comment raises the stored CommentCount, three in all.
			Assert.Equal(3, (await new ParseQuery<Post>().GetAsync(post.ObjectId)).CommentCount);
		}

		[Fact]
		public async Task VotesAreStoredCountedAndRemoved()
		{
			await SignUp("ann");
			var post = await SavePost("p");
			var spec = await SaveSpec("s");
			var submittal = await SaveSubmittal(spec);
			var closed = await SaveSpec("closed");
			// The closed spec's accepted submittal is saved and attached so a vote on it can be
			// matched back to the spec.
			closed.AcceptedSubmittal = await SaveSubmittal(closed);
			await closed.SaveAsync();
			var votes = Get<VoteViewModel>();

			await votes.VoteFor(post);
			await votes.VoteFor(spec);
			await votes.VoteFor(submittal);
			await votes.VoteFor(closed.AcceptedSubmittal);
			Assert.Equal(1, (await new ParseQuery<Post>().GetAsync(post.ObjectId)).VoteCount);
			Assert.Equal(1, (await new ParseQuery<Spec>().GetAsync(spec.ObjectId)).VoteCount);
			// The spec, the plain submittal and the accepted submittal each count as one vote
			// found.
			Assert.Equal(3, (await votes.HasVotedFor(new[] { spec }, new[] { submittal, closed.AcceptedSubmittal })).Count);
			// Asked by spec, closed counts through the vote on its accepted submittal, giving 2.
			Assert.Equal(2, (await votes.HasVotedFor(spec, closed)).Count);

			await votes.UnVoteFor(spec);
			await votes.UnVoteFor(submittal);
			await votes.UnVotePost(post.ObjectId);
			Assert.Empty(await votes.HasVotedFor(new[] { spec }, new[] { submittal }));
			// Unvoting by object or by id removes the vote and brings the post's count back to 0.
			Assert.Equal(0, (await new ParseQuery<Post>().GetAsync(post.ObjectId)).VoteCount);
			await votes.VoteForPost(post.ObjectId);
			await votes.UnVoteFor(post);
			// The one vote left is the one on the accepted submittal, since the new vote for the
			// post was undone.
			Assert.Equal(1, await new ParseQuery<Vote>().CountAsync());
			// Unvoting a post that has no vote left throws ParseException.
			await Assert.ThrowsAsync<ParseException>(() => votes.UnVoteFor(post));
		}
	}
}
