/*
 * Specializes the shared spec list adapter for the user's own specs, choosing a reduced closed
 * item layout and small horizontal upvote controls.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.Widget;
using Galratec.Core.Models;
using System;


namespace Galratec.AndroidApp
{
    class MySpecsAdapter : SpecAdapter
    {
        public MySpecsAdapter(Context context, IList<Spec> specs, IList<Vote> votes, LocationClientHelper locationHelper, SwipeRefreshLayout swipeRefresh)
            : base(context, specs, votes, locationHelper, swipeRefresh)
        {

        }

        protected override int OpenSpecViewResourceId
        {
            // Reading this property throws, so this adapter can show specs only with the closed
            // item layout.
            get { throw new Exception("MySpecsAdapter Error - Open request not allowed"); }
        }

        protected override int ClosedSpecViewResourceId
        {
            get { return Resource.Layout.SpecListItemViewClosedReduced; }
        }

        protected override UpvoteUIManagerLayout UpvoteLayout
        {
            get { return UpvoteUIManagerLayout.HorizontalSmall; }
        }
    }
}
