/*
 * Records and removes the current user's votes on posts, specs and submittals through Parse, and
 * finds which specs or submittals that user has voted for. Each save, query or delete is built
 * inside a lambda handed to TaskHelper.RunWithRetry, so a rerun of the lambda creates a fresh Vote
 * or query. Unvoting locates the vote by creator and target, then deletes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Galratec.Core.Helpers;
using Galratec.Core.Models;

using Parse;

namespace Galratec.Core.ViewModels {
	public class VoteViewModel : ViewModelBase<Vote> {
		public VoteViewModel() : base() {}

		public async Task VoteFor(Post post) {
			await TaskHelper.RunWithRetry(() => new Vote { CreatedBy = UserViewModel.Current.User, Post = post }.SaveAsync());
		}

		public async Task VoteForPost(string id) {			
			// CreateWithoutData makes a pointer from the id alone, so the post is never fetched.
			await TaskHelper.RunWithRetry(() => new Vote { CreatedBy = UserViewModel.Current.User, Post = ParseObject.CreateWithoutData<Post>(id) }.SaveAsync());
		}

		public async Task VoteFor(Spec spec) {
			await TaskHelper.RunWithRetry(() => new Vote { CreatedBy = UserViewModel.Current.User, Spec = spec }.SaveAsync());
		}

		public async Task VoteFor(Submittal submittal) {
			await TaskHelper.RunWithRetry(() => new Vote { CreatedBy = UserViewModel.Current.User, Submittal = submittal }.SaveAsync());
		}

		public Task UnVoteFor(Post post) {
			return TaskHelper.RunWithRetry(async () => {
				// If several votes match this creator and post, only the first returned is
				// deleted.
				var vote = await new ParseQuery<Vote>().WhereEqualTo("createdBy", UserViewModel.Current.User).WhereEqualTo("post", post).FirstAsync();
				await vote.DeleteAsync();
			});
		}

		public Task UnVotePost(string id) {
			return TaskHelper.RunWithRetry(async () => {
				var vote = await new ParseQuery<Vote>().WhereEqualTo("createdBy", UserViewModel.Current.User).WhereEqualTo("post", ParseObject.CreateWithoutData<Post>(id)).FirstAsync();
				await vote.DeleteAsync();
			});
		}

		public Task UnVoteFor(Spec spec) {
			return TaskHelper.RunWithRetry(async () => {
				var vote = await new ParseQuery<Vote>().WhereEqualTo("createdBy", UserViewModel.Current.User).WhereEqualTo("spec", spec).FirstAsync();
				await vote.DeleteAsync();
			});
		}

		public Task UnVoteFor(Submittal submittal) {
			return TaskHelper.RunWithRetry(async () => {
				var vote = await new ParseQuery<Vote>().WhereEqualTo("createdBy", UserViewModel.Current.User).WhereEqualTo("submittal", submittal).FirstAsync();
				await vote.DeleteAsync();
			});
		}

		public async Task<IList<Vote>> HasVotedFor(IEnumerable<Spec> specs, IEnumerable<Submittal> submittals) {
			// A null argument becomes an empty list, so WhereContainedIn always receives a
			// collection.
			specs = specs ?? new List<Spec>();
			submittals = submittals ?? new List<Submittal>();

			return await TaskHelper.RunWithRetry(async () => {
				// The two subqueries are joined by OR, and the result is then limited to the
				// current user's votes and ordered oldest first.
				var query = new ParseQuery<Vote>()
					.Or(new ParseQuery<Vote>[] {
						new ParseQuery<Vote>().WhereContainedIn("spec", specs),
						new ParseQuery<Vote>().WhereContainedIn("submittal", submittals)
					})
					.WhereEqualTo("createdBy", UserViewModel.Current.User)
					.OrderBy("createdAt");

				return (await query.FindAsync()).ToList();
			});
		}

		public async Task<IList<Vote>> HasVotedFor(params Spec[] specs) {
			// Explicitly passing null for the params array is treated as no specs.
			specs = specs ?? new Spec[] { };

			return await TaskHelper.RunWithRetry(async () => {
				// Specs with an accepted submittal are matched by votes on that submittal instead;
				// for example, spec A without one and spec B accepting submittal S give spec in
				// {A} or submittal in {S}.
				var query = new ParseQuery<Vote>()
					.Or(new ParseQuery<Vote>[] {
						new ParseQuery<Vote>().WhereContainedIn("spec", specs.Where(s => s.AcceptedSubmittal == null)),
						new ParseQuery<Vote>().WhereContainedIn("submittal", specs.Where(s => s.AcceptedSubmittal != null).Select(s => s.AcceptedSubmittal)) 
					})
					.WhereEqualTo("createdBy", UserViewModel.Current.User)
					.OrderBy("createdAt");

				return (await query.FindAsync()).ToList();
			});
		}
	}
}
