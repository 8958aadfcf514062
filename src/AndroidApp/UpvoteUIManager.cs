using System.Collections.Generic;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Shows a spec's vote count and whether the user has voted on the row's vote button.
	/// </summary>
	internal class UpvoteUIManager
	{
		private readonly Button _voteButton;
		private Spec _spec;
		private IList<Vote> _votes;

		public UpvoteUIManager (View parentView, int voteViewId, UpvoteUIManagerLayout layout, SwipeRefreshLayout swipeRefresh)
		{
			_voteButton = parentView.FindViewById<Button> (voteViewId);
		}

		public void SetSpecAndVotes (Spec spec, IList<Vote> votes)
		{
			_spec = spec;
			_votes = votes;
		}

		public void DisplayCurrentState ()
		{
			if (_voteButton == null || _spec == null)
				return;

			var voteInfo = _spec.GetVoteInfo (_votes, true);
			_voteButton.Text = voteInfo.VoteCount.ToString ();
			_voteButton.SetVotabilityState (voteInfo.HasVoted);
		}
	}
}
