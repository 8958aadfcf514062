using System.Collections.Generic;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Shows a spec's vote count and whether the user has voted on the row's vote button; the
	/// layout sets how large the count is drawn.
	/// </summary>
	internal class UpvoteUIManager
	{
		private readonly Button _voteButton;
		private readonly UpvoteUIManagerLayout _layout;
		private Spec _spec;
		private IList<Vote> _votes;

		public UpvoteUIManager (View parentView, int voteViewId, UpvoteUIManagerLayout layout, SwipeRefreshLayout swipeRefresh)
		{
			_voteButton = parentView.FindViewById<Button> (voteViewId);
			_layout = layout;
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
			_voteButton.SetTextSize (ComplexUnitType.Dip, _layout == UpvoteUIManagerLayout.HorizontalBig ? 20 : _layout == UpvoteUIManagerLayout.HorizontalSmall ? 12 : 16);
			_voteButton.SetVotabilityState (voteInfo.HasVoted);
		}
	}
}
