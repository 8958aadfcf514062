using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Fragment = Android.Support.V4.App.Fragment;
using Android.Views;
using Android.Widget;
using Galratec.Core;
using Galratec.AndroidApp;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Android.Support.V4.Widget;

namespace Galratec.AndroidApp
{
    public class FeedListFragment : Fragment
    {
        private const string MySpecCacheKey_Key = "MySpecCacheKey_Key";
        //represents the spec list (ListView)  
        protected SwipeRefreshLayout swipeRefresh;
        protected ListView listFeed;  
        //The specs that are displayed in the list
        protected IList<Spec> Specs;
        //the favorites
        protected IList<Vote> specsAndSubmittalsVotedFor;
        //how many specs to pul per page
        protected const int NumberOfSpecsToPull = 20;
        //if set to null then no cache is used
        protected string mySpecCacheKey;
        //used to prevent loading of more specifications if there are already a call
        protected bool isLoading;

        //empty constructor
        public FeedListFragment()
        {}

        //a constructor that takes in the cache key
        public FeedListFragment(String mySpecCacheKey)
        {
            this.mySpecCacheKey = mySpecCacheKey;
        }
            
        private FeedActivity ParentFeedActivity
        {
            // The cast throws if the hosting activity is not a FeedActivity.
            get { return (FeedActivity) Activity; }
        }
            
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;
            try
            {
                // The key is read back only when no key came through the constructor. A fragment
                // rebuilt by the system uses the empty constructor, so the saved bundle is its
                // only source for the key.
                if(savedInstanceState != null && mySpecCacheKey == null)
                {
                    mySpecCacheKey = savedInstanceState.GetString(MySpecCacheKey_Key);
                }
                //inflate the layout for the fragment
                view = inflater.Inflate(Resource.Layout.simplelist, container, false);
                //setup our views
                swipeRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshList);
                swipeRefresh.SetColorScheme(
                    Resource.Color.color_galratec_purple,
                    Resource.Color.color_galratec_dark_gray,
                    Resource.Color.color_galratec_dark_yellow,
                    Resource.Color.color_galratec_dark_purple);
                swipeRefresh.Refresh += (sender, args) =>
                {
                    HandleActionRefresh();
                };
                listFeed = view.FindViewById<ListView>(Resource.Id.listFeed);
                // Items open through HandleSelection, which logs any failure instead of letting it
                // propagate.
                listFeed.ItemClick += listFeed_ItemClick;
            }
            catch(Exception ex)
            {
                ErrorHelper.LogException(ex);
            }
            // This returns null if inflating or finding views failed, since the exception is only
            // logged.
            return view;
        }
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Saving the key lets a recreated fragment keep using the same cache. A null key is
            // saved as null, which keeps the no-cache path on restore.
            outState.PutString(MySpecCacheKey_Key, mySpecCacheKey);
        }
        public override void OnResume()
        {
            try
            {
                base.OnResume();
                // This runs on every resume, so coming back to the screen reloads the data.
                LoadSpecAndVoteInfo();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.ParentFeedActivity, ex, "method=SpecListActivity.Resume");
            }
        }
        void listFeed_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                HandleSelection(e.Position);
            }
            catch(Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.ParentFeedActivity, ex);
            }
        }
        /// <summary>
        /// This is async void, so callers cannot await it. Every failure must be handled in the
        /// catch below, or it would go unobserved.
        /// </summary>
        protected async void LoadSpecAndVoteInfo()
        {
            try
            {
                FeedViewModel feedViewModel = new FeedViewModel();
                VoteViewModel voteViewModel = new VoteViewModel();
                //do we want to cache the results
                if(mySpecCacheKey != null)
                {
                    SpecCacheItem specCache = SpecCacheHelper.GetSpecList(mySpecCacheKey);
                    //is the list null or has the cache expired?
                    if(specCache == null)
                    {
                        // The new specs are loaded first, then the votes on them, so both lists are
                        // ready before the adapter is built.
                        if (mySpecCacheKey == SpecCacheHelper.SpecNewestFeed)
                            await feedViewModel.LoadRecentSpecs(0, NumberOfSpecsToPull);
                        else
                            await feedViewModel.LoadTrendingSpecs(0, NumberOfSpecsToPull);
                        specsAndSubmittalsVotedFor = await voteViewModel.HasVotedFor(feedViewModel.Specs.ToArray());
                        specCache = SpecCacheHelper.CacheSpecList(mySpecCacheKey, feedViewModel.Specs, specsAndSubmittalsVotedFor);
                        Specs = specCache.Specs;
                    }
                    else
                    {
                        // Cached specs are reused, but votes are always refetched because they may
                        // have changed since the cache was filled.
                        Specs = specCache.Specs;
                        // we stayed at same position, maybe still favorites were changed
                        Task<IList<Vote>> asyncTask = voteViewModel.HasVotedFor(Specs.ToArray());
                        specsAndSubmittalsVotedFor = await asyncTask;
                    }
                }
                else //this is a restore
                {
                    await feedViewModel.LoadMyRecentSpecsAndSubmittals(UserViewModel.Current.User.ObjectId, 0, NumberOfSpecsToPull);
                    Specs = feedViewModel.Specs;

                    // On this path, votes are fetched only when none are held yet. A list kept
                    // from an earlier load is reused as it is.
                    if(specsAndSubmittalsVotedFor == null)
                    {
                        specsAndSubmittalsVotedFor = await voteViewModel.HasVotedFor(Specs.ToArray());
                    }
                    //take care of the activity if its has specs
                    if(ParentFeedActivity.SpecSubmittalVoteViewModels != null && Specs != null)
                    {
                        // This overwrites the first items of Specs, in order, with the specs held
                        // by the activity's view models. It assumes Specs has at least as many
                        // items as that collection.
                        int listIndex = 0;
                        foreach(SpecViewModel ssvm in ParentFeedActivity.SpecSubmittalVoteViewModels)
                        {
                            Specs[listIndex] = ssvm.Spec;
                            listIndex++;
                        }
                    }
                }
                //did we fail to get any specs?
                if(Specs == null || Specs.Count == 0)
                {
                    Toast.MakeText(ParentFeedActivity, Resource.String.message_noSpecsOrSubmittals, ToastLength.Long).Show();
                }
                else //we have some specs
                {
                    TrendingAdapter feedAdapter = new TrendingAdapter(ParentFeedActivity, Specs, specsAndSubmittalsVotedFor, ParentFeedActivity.LocationHelper, swipeRefresh);
                    listFeed.Adapter = feedAdapter;
                }
                // The refresh spinner stops whether or not specs were found, and on an error below.
                swipeRefresh.Refreshing = false;
            }
            catch(Exception ex)
            {
                swipeRefresh.Refreshing = false;
                ErrorHelper.DisplayAndLogException(this.ParentFeedActivity, ex, "method=LoadSpecAndVoteInfo");
            }
        }
        private void HandleActionRefresh()
        {
            //we want to get a cached list every time, so we need to empty our cache
            SpecCacheHelper.EmptySpecListCache(mySpecCacheKey);
            LoadSpecAndVoteInfo();
        }

        protected void HandleSelection(int position)
        {
            try
            {
                // The position indexes Specs, the same list handed to the adapter, so rows and
                // items line up.
                Spec spec = Specs[position];
                spec.Show(this.ParentFeedActivity);
            }
            catch(Exception ex)
            {
                ErrorHelper.LogException(ex);
            }
        }
    }
}
