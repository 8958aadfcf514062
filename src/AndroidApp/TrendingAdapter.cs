/*
 * Gives SpecAdapter the votable layouts for open and closed specs, so trending rows use the
 * layouts that carry voting. All other behaviour is left to the base class.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.Widget;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
    internal class TrendingAdapter : SpecAdapter
    {
        public TrendingAdapter(Context context, IList<Spec> specs, IList<Vote> votes, LocationClientHelper locationHelper, SwipeRefreshLayout swipeRefresh)
            : base (context, specs, votes, locationHelper, swipeRefresh)
        {
            // NOOP
        }

        protected override int OpenSpecViewResourceId
        {
            get
            {
                return Resource.Layout.OpenVotableSpecView;
            }
        }

        protected override int ClosedSpecViewResourceId
        {
            get
            {
                return Resource.Layout.ClosedVotableSpecView;
            }
        }
    }
}
