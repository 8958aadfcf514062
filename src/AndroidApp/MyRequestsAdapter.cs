/*
 * Gives requests a subclass of SpecAdapter: it names the request layouts for open and closed
 * specs, takes submittal images from the thumbnail URL, and times completed specs by their
 * creation time.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.Widget;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
    internal class MyRequestsAdapter : SpecAdapter
    {
        public MyRequestsAdapter(Context context, IList<Spec> specs, IList<Vote> votes, LocationClientHelper locationHelper, SwipeRefreshLayout swipeRefresh)
            : base (context, specs, votes, locationHelper, swipeRefresh)
        {
            // NOOP
        }

        protected override int OpenSpecViewResourceId
        {
            get
            {
                return Resource.Layout.OpenRequestSpecView;
            }
        }

        protected override int ClosedSpecViewResourceId
        {
            get
            {
                return Resource.Layout.ClosedRequestSpecView;
            }
        }

        /// <summary>
        /// The thumbnail's URL is used, so these rows load the small image.
        /// </summary>
        protected override Uri GetSubmittalImageUri(Submittal submittal)
        {
            return submittal.Thumbnail.Url;
        }

        /// <summary>
        /// Completed specs show when the spec was created.
        /// </summary>
        protected override DateTime? GetDisplayTimeForCompleted(Spec spec)
        {
            return spec.CreatedAt;
        }
    }
}
