/*
 * Supplies the two pages of the feed pager, trending and newest, each a feed list fragment created
 * on first request and then kept for reuse. Page titles are static Java strings shared by every
 * call. Reporting every item as no longer present makes the pager drop and re-request all its
 * pages whenever the data set is marked changed.
 */
using System;
using Android.Support.V4.App;
using Java.Lang;

namespace Galratec.AndroidApp
{
    class FeedPagerAdapter : FragmentStatePagerAdapter
    {
        /// <summary>
        /// Must match the positions handled in GetItem and GetPageTitleFormatted; a larger count
        /// would make GetItem return null for the extra positions.
        /// </summary>
        const int FeedFragmentCount = 2;
        const int TrendingFragmentIndex = 0;
        const int NewestFragmentIndex = 1;
        static ICharSequence XXXTitle = new Java.Lang.String("XXX");
        static ICharSequence TrendingTitle = new Java.Lang.String("Trending");
        static ICharSequence NewestTitle = new Java.Lang.String("Newest");

        /// <summary>
        /// Cached so repeated GetItem calls for a position hand back the same fragment instance.
        /// </summary>
        FeedListFragment trendingFragment;
        FeedListFragment newestFragment;


        public FeedPagerAdapter(FragmentManager fm)
            : base(fm)
        {
        }


        public override Fragment GetItem(int position)
        {
            Fragment fragment = null;

            try
            {
                switch (position)
                {
                    case TrendingFragmentIndex:
                        if (trendingFragment == null)
                        {
                            trendingFragment = new FeedListFragment(@"specfeed");
                        }

                        fragment = trendingFragment;
                        break;
                    case NewestFragmentIndex:
                        if (newestFragment == null)
                        {
                            newestFragment = new FeedListFragment(@"specnewestfeed");
                        }

                        fragment = newestFragment;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Errors while creating a fragment are only logged, and the method then returns
                // whatever fragment was assigned, possibly null.
                ex.LogException();
            }

            return fragment;
        }


        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // Positions 0 and 1 match TrendingFragmentIndex and NewestFragmentIndex; any other
            // position falls back to the placeholder title.
            ICharSequence title = XXXTitle;

            switch (position)
            {
                case 0:
                    title = TrendingTitle;
                    break;
                case 1:
                    title = NewestTitle;
                    break;
            }

            return title;
        }


        public override int Count
        {
            get { return FeedFragmentCount; }
        }


        public override int GetItemPosition(Java.Lang.Object @object)
        {
            // PositionNone marks each existing fragment as stale, so a NotifyDataSetChanged call
            // removes every page and asks GetItem again, which returns the cached fragments.
            return PositionNone;
        }
    }
}
