/*
 * Status checks and vote handling for Spec. Open, closed and pending are matched
 * case-insensitively, and closed decides where votes go: once a spec is closed, its accepted
 * submittal carries the votes and count, otherwise the spec itself does. GetVoteInfo keeps a
 * VoteCount and HasVoted pair per spec in VoteCache, building it from the spec and the passed vote
 * list only when the lookup finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	public static class SpecExtensions
	{
		const string STATUS_OPEN = "open";
		const string STATUS_CLOSED = "closed";
		const string STATUS_PENDING = "pending";


		public static bool IsStatusOpen(this Spec spec)
		{
			// A null Status compares as less than the constant, so it reads as not open.
			return String.Compare(spec.Status, STATUS_OPEN, true) == 0;
		}

		public static bool IsStatusClosed(this Spec spec)
		{
			return String.Compare(spec.Status, STATUS_CLOSED, true) == 0;
		}

		public static bool IsStatusPending(this Spec spec)
		{
			return String.Compare(spec.Status, STATUS_PENDING, true) == 0;
		}

		/// <summary>
		/// Marks the spec closed with the current user as the accepted user, which switches later
		/// vote calls to the submittal.
		/// </summary>
		public static void AssociateSubmittal (this Spec spec, Submittal submittal)
		{
			spec.AcceptedSubmittal = submittal;
			spec.AcceptedUser = UserViewModel.Current.User;
			spec.Status = STATUS_CLOSED;
		}

		public async static Task VoteFor (this Spec spec)
		{
			var viewModel = ServiceContainer.Resolve<VoteViewModel> ();
			// The matching cache group is cleared before the vote request is awaited. The
			// analytics event is sent only after the request completes.
			if (spec.IsStatusClosed()) {
				SpecCacheCleaner.ClearForCompletionVoteChange ();
				await viewModel.VoteFor (spec.AcceptedSubmittal);
			}
			else {
				SpecCacheCleaner.ClearForRequestVoteChange ();
				await viewModel.VoteFor (spec);
			}
			AnalyticsExtensions.SendEvent (Global.Instance.GATracker, "uiaction", "Content", "Vote");
		}

		public async static Task UnvoteFor(this Spec spec)
		{
			if (!spec.CanUnvote ()) {
				return;
			}

			var viewModel = ServiceContainer.Resolve<VoteViewModel> ();
			if (spec.IsStatusClosed()) {
				SpecCacheCleaner.ClearForCompletionVoteChange ();
				await viewModel.UnVoteFor(spec.AcceptedSubmittal);
			}
			else {
				SpecCacheCleaner.ClearForRequestVoteChange ();
				await viewModel.UnVoteFor(spec);
			}
			AnalyticsExtensions.SendEvent (Global.Instance.GATracker, "uiaction", "Content", "UnVote");
		}

		/// <summary>
		/// Returns true, so the guard in UnvoteFor never exits early.
		/// </summary>
		public static bool CanUnvote (this Spec spec)
		{
			return true;
		}

		public static int GetVoteCount (this Spec spec, bool isStatusAware = true)
		{
			// With isStatusAware false, a closed spec reports its own count instead of the
			// submittal's.
			return (isStatusAware && spec.IsStatusClosed()) ? spec.AcceptedSubmittal.VoteCount : spec.VoteCount;
		}
		
		static bool HasVoted (this Spec spec, IList<Vote> votes)
		{
			bool hasVoted;

			// Closed specs match votes by accepted submittal id and others by spec id. A single
			// match is enough.
			if (spec.IsStatusClosed ()) {
				hasVoted = votes.Where (v => v.Submittal != null && v.Submittal.ObjectId.Equals (spec.AcceptedSubmittal.ObjectId)).Count () > 0;
			} else {
				hasVoted = votes.Where (v => v.Spec != null && (v.Spec.ObjectId.Equals (spec.ObjectId) )).Count () > 0;
			}

			return hasVoted;
		}

		public static VoteInfo GetVoteInfo (this Spec spec, IList<Vote> votes, bool isStatusAware = true)
		{
			// On a miss, the info is built from the spec and the vote list and then added to
			// VoteCache. Both the lookup and the insert pass isStatusAware.
			VoteInfo info = VoteCache.Find (spec, isStatusAware);
			if (info == null) {
				LogHelper.Debug ("Not found in vote cache - Spec:" + spec.GetLogInfo());

				LogServerVoteInfo (spec, votes);
				info = new VoteInfo {
					VoteCount = spec.GetVoteCount (isStatusAware),
					HasVoted = spec.HasVoted (votes)
				};
				VoteCache.Add (spec, info, isStatusAware);
			} else {
				LogHelper.Debug ("Found in vote cache - Spec:" + spec.GetLogInfo());
			}

			LogHelper.Debug (String.Format ("Spec:{0}  HasVoted:{1}  VoteCount:{2}", spec.ObjectId, info.HasVoted, info.VoteCount));
			return info;
		}

		static void LogServerVoteInfo (Spec spec, IList<Vote> votes)
		{
			LogHelper.Debug (String.Format ("Spec:{0}  VoteCount:{1}", spec.GetLogInfo(), spec.VoteCount));

			// Used for logging only, and entries are matched by spec id whatever the status.
			var votedForEntries = votes.Where (v => v.Spec != null && v.Spec.ObjectId.Equals (spec.ObjectId)).ToList ();
			if (votedForEntries.Count == 0) {
				LogHelper.Debug ("No HasVotedForEntries for Spec:" + spec.GetLogInfo());
			} else {
				LogHelper.Debug ("HasVotedForEntries for Spec:" + spec.GetLogInfo());
				foreach (var entry in votedForEntries) {
					LogHelper.Debug (String.Format ("HasVoteForEntry User:{0}  Spec:{1}", entry.CreatedBy.Handle, spec.GetLogInfo()));
				}
			}
		}

		public static string GetLogInfo (this Spec spec)
		{
			// Null-safe, because an extension method can be called on a null reference.
			return (spec == null) ? "<NULL>" : spec.ObjectId + "|" + spec.Title;
		}

		public static string GetGalratecWebPageUrl(this Spec spec)
		{
			// Throws for any status other than closed. Non-word characters in the title become
			// hyphens, so "Fix: sink" yields "Fix--sink", and the accepted submittal's id goes
			// before it in the path.
			if (!spec.IsStatusClosed()) {
				throw new Exception("Galratec web Page URL is available for completed specs");
			}
			var deLinkedPageTitle = Regex.Replace(spec.Title, @"\W", "-", RegexOptions.IgnoreCase);
			var webPageUrl = String.Format("https://specs-site.example/specs/{0}/{1}", spec.AcceptedSubmittal.ObjectId, deLinkedPageTitle);
			
			return webPageUrl;
		}
	}
}
