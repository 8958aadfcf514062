/*
 * Binds feed items to list rows, showing either a refresh card or a post card for each position.
 * Post cards are inflated once with a ViewHolder in their Tag, then reused, cleared and filled
 * again. The distance and the image come from awaited calls. After each await the code checks the
 * row's currentPost or the image view's URL tag, so a reused row never gets another post's values.
 * A tap on the vote area shows the new state at once, calls the post's vote methods, and restores
 * the old state if the call throws. Drawing the second-to-last row raises NeedMoreData.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using Galratec.Core.Helpers;
using Galratec.Core.Models;

using Java.Lang;


namespace Galratec.AndroidApp
{
    internal class NearbyAdapter : BaseAdapter<IndexedPost>
    {
        private const int VIEW_TYPE_COUNT = 2;

        private const int POST_HAS_LOCATION_VIEW_TYPE = 0;
        private const int POST_NO_LOCATION_VIEW_TYPE = 1;

        /// <summary>
        /// The colours below are for the vote count text: grey while the user can still upvote,
        /// white once the post counts as voted.
        /// </summary>
        private const int VOTE_COUNT_NOT_SET = -1;
        /// <summary>
        /// Placeholder put on buttonVote when a row is cleared, so a reused row shows no stale
        /// count.
        /// </summary>
        private const string EMPTY_VOTE_COUNT = "--";
        /// <summary>
        /// Address text is capped at this fraction of the screen width; on a 1080 px wide screen
        /// the cap is 648 px.
        /// </summary>
        private const float MAX_ADDRESS_WIDTH_SCREEN_RATIO = .6f;
        private Android.App.Activity activity;
        private IList<PostFeedItem> posts;
        private static readonly Android.Graphics.Color CanUpvoteColor = Android.Graphics.Color.Rgb(155, 155, 155);
        private static readonly Android.Graphics.Color HasUpvotedColor = Color.White;

        internal List<ValueCache> valueCacheList;
        private LocationClientHelper locationHelper;

        private Android.Support.V4.Widget.SwipeRefreshLayout _swipeRefresh;

        /// <summary>
        /// Zero means the image size is not yet computed; SetPostImageSize fills both fields on its
        /// first call and reuses them after that.
        /// </summary>
        private int _desiredPostImageWidth;
        private int _desiredPostImageHeight;

        /// <summary>
        /// posts may be null, and then the adapter reports no items. swipeRefresh is optional and
        /// is only stored.
        /// </summary>
        public NearbyAdapter(
            Android.App.Activity activity,
            IList<PostFeedItem> posts,
            LocationClientHelper locationHelper, 
            Android.Support.V4.Widget.SwipeRefreshLayout swipeRefresh = null)
        {
            this.activity = activity;
            this.posts = posts;
            this.valueCacheList = posts != null ? new List<ValueCache>(posts.Count) : new List<ValueCache>();
            this.locationHelper = locationHelper;
            _swipeRefresh = swipeRefresh;
        }

        public event EventHandler<System.Object> RefreshList;
        /// <summary>
        /// Raised from GetView whenever the second-to-last row is drawn, so it can fire again when
        /// that row scrolls back into view.
        /// </summary>
        public event EventHandler<object> NeedMoreData;

        private void OnNeedMoreData()
        {
            if (this.NeedMoreData != null)
            {
                this.NeedMoreData(this, EventArgs.Empty);
            }
        }

        #region implemented abstract members of BaseAdapter

        /// <summary>
        /// Returns the Post wrapped by the feed item, not the feed item itself, or null when there
        /// is no list.
        /// </summary>
        public override Galratec.Core.Models.IndexedPost this[int position]
        {
            get
            {
                return this.posts != null ? this.posts[position].Post : null;
            }
        }

        public override int Count
        {
            get
            {
                return this.posts != null ? this.posts.Count : 0;
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int ViewTypeCount
        {
            get
            {
                return VIEW_TYPE_COUNT;
            }
        }

        /// <summary>
        /// The view type depends only on whether the post has a location, which gives the two types
        /// that ViewTypeCount declares.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return this[position].HasLocation() ? POST_HAS_LOCATION_VIEW_TYPE : POST_NO_LOCATION_VIEW_TYPE;
        }

        /// <summary>
        /// A refresh post always gets a newly inflated card. Any other post reuses convertView only
        /// when its Tag holds a ViewHolder. If building the row throws, the error is shown and
        /// logged, and the view built so far is returned, possibly null.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = null;
            try
            {
                var post = this[position];
                if (post.IsRefreshPost())
                {
                    view = this.CreateRefreshView();
                }
                else
                {
                    // Check to determine whether to create a new view rather than using the convertView,
                    // if it is not null.
                    // A recycled refresh card carries no ViewHolder, so it is not reused for a post.
                    view = convertView != null && convertView.Tag is ViewHolder ?
                        convertView :
                        this.CreateClosedSpecView();

                    // Populate the view. If the convertView is populated this will simply the new values 
                    // and avoid the cost of calling of findViewById.
                    var vh = view.Tag as ViewHolder;
                    // Clearing first matters because filling the row is async: until the awaits
                    // finish, a reused row would still show the previous post's text and image.
                    ClearViewHolderContent(vh);

                    // currentPost is set before the async fill starts; the fill and the vote
                    // handler compare against it to spot a row that has been reused.
                    vh.currentPost = this[position];
                    DisplayClosedSpecValues (this[position], vh);
                }

            }
            catch (System.Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.activity, "Error displaying post", ex);
            }

            // With 20 items, drawing position 18 asks for more data, one row before the end is
            // reached.
            if (position == this.Count - 2)
            {
                this.OnNeedMoreData();
            }

            return view;
        }

        #endregion

        /// <summary>
        /// The refresh card is inflated fresh each time and carries no ViewHolder, so GetView never
        /// reuses it for a post.
        /// </summary>
        private View CreateRefreshView()
        {
            View view;
            LayoutInflater inflator = this.activity.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater;
            view = inflator.Inflate(Resource.Layout.RefreshTheWindowCard, null);
            
            TextView messageText = view.FindViewById<TextView>(Resource.Id.messageTextView);
            ImageView refreshIcon = view.FindViewById<ImageView>(Resource.Id.imageView1);
            TextView refreshText = view.FindViewById<TextView>(Resource.Id.refreshTheWindowCardTextView);

            messageText.Text = "Hmm ... we couldn't reach the server";
            refreshIcon.SetImageResource(Resource.Drawable.refresh_magnify_pink);
            refreshText.Text = "Tap here to try again";

            return view;
        }

        /// <summary>
        /// Fields are filled in order. Everything after the distance await is skipped if the row
        /// has moved on to another post by then. That includes the byline, the votes, the comment
        /// count and the image.
        /// </summary>
        private async void DisplayClosedSpecValues (IndexedPost post, ViewHolder vh)
        {
            // Async void: what throws here never reaches GetView's catch, so it is caught here.
            try
            {
                if (post != null)
                {
                    vh.textTitle.Text = post.Text;
                }

                if (vh.textTime != null)
                {
                    vh.textTime.Text = Galratec.Common.TimeFormatingExtensions.ToGalratecDisplayTime(post.CreatedAt) + " -";
                }

                if (vh.textAddressNormal != null)
                {
                    // Only posts with a location get bold address text.
                    if (post.HasLocation())
                    {
                        vh.textAddressNormal.SetTypeface(vh.textAddressNormal.Typeface, Android.Graphics.TypefaceStyle.Bold);
                    }
                    vh.textAddressNormal.Text = post.GetDisplayLocation();
                    vh.textAddressNormal.Visibility = ViewStates.Visible;
                }

                if (vh.textDistance != null)
                {
                    var distanceTextView = vh.textDistance;
                    // The row may have been recycled for another post before this await completes;
                    // then nothing more of this post is the row's to show.
                    var textToDisplay = "- " + (await this.locationHelper.GetSpecDistanceFormattedAsync(post));
                    if (vh.currentPost != post)
                    {
                        return;
                    }
                    distanceTextView.Text = textToDisplay;
                }

                if (vh.imageCreatedBy != null)
                {
                    vh.imageCreatedBy.DisplayUser(post);
                }

                if (vh.textCreatedBy != null)
                {
                    vh.textCreatedBy.Text = post.CreatedBy.Handle;
                }

                if (vh.textCreatedByTitle != null)
                {
                    vh.textCreatedByTitle.Text = post.CreatedBy.Title;
                }

                if (vh.layoutUpvote != null)
                {
                    this.DisplayVoteValues (vh.layoutUpvote, post);
                }

                // The comment area is shown only for a positive count; ClearViewHolderContent
                // hides it, so rows for posts without comments stay hidden.
                if (post.CommentCount > 0)
                {
                    vh.layoutComment.Visibility = ViewStates.Visible;
                    vh.textCommentCount.Text = post.CommentCount.ToString();
                }

                // Awaited inside this try, so a failure in the image load also ends up in this
                // catch.
                await DisplayPostImage(post, vh.imageSubmittal);
            }
            catch (System.Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.activity, "Error displaying post", ex);
            }
        }

        /// <summary>
        /// Used by both byline text views. It finds the row's ViewHolder from the clicked view and
        /// opens the profile of the post's creator, as the post stands when the click happens.
        /// </summary>
        private void DisplayCreatorProfile(object sender, EventArgs args)
        {
            var view = sender as View;
            var spec = GetViewHolder(view);
            if (spec == null)
            {
                return;
            }
            HomeView.Show(this.activity, spec.currentPost.CreatedBy);
        }

        /// <summary>
        /// Expects items in order: position must equal the current list size. A mismatch is logged
        /// and shown in a dialog, but the value is still appended.
        /// </summary>
        private void AddToValueCacheList(ValueCache vc, int position)
        {
            if (position != valueCacheList.Count)
            {
                string errorMessage = string.Format("SpecAdapter - items requested in unexpected order. Position={0}, List Count={1}", position, valueCacheList.Count);
                ErrorHelper.LogErrorMessage(errorMessage);
                ErrorHelper.DisplayGenericAlertDialog(this.activity, "Error displaying Specs", errorMessage, null);
            }

            valueCacheList.Add(vc);
        }

        /// <summary>
        /// Builds a post row and its ViewHolder once. Handlers are attached here and not per bind;
        /// they find the current post through the ViewHolder when the event fires, so a reused row
        /// acts on its new post.
        /// </summary>
        private View CreateClosedSpecView()
        {
            View view;
            LayoutInflater inflator = this.activity.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater;
            view = inflator.Inflate (Resource.Layout.ClosedSpecView, null);

            var vh = new ViewHolder () { 
                parentView = view,
                layoutUpvote = view.FindViewById<FrameLayout>(Resource.Id.upvoteLayout),
                imageStatus = view.FindViewById<ImageView>(Resource.Id.imageStatus),
                imageRequester = view.FindViewById<CircularImageView>(Resource.Id.imageRequester),
                imageCompleter = view.FindViewById<CircularImageView>(Resource.Id.imageCompleter),
                textRanking = view.FindViewById<TextView>(Resource.Id.textRanking),
                textTitle = view.FindViewById<TextView>(Resource.Id.textTitle),
                textSubmittalNotes = view.FindViewById<TextView>(Resource.Id.textSubmittalNotes),
                textTime = view.FindViewById<TextView>(Resource.Id.topLineTimeTextView),
                textAddressNormal = view.FindViewById<TextView>(Resource.Id.topLineAddressTextView),
                textDistance = view.FindViewById<TextView>(Resource.Id.placeDistanceTextView),
                imageSubmittal = view.FindViewById<ImageView>(Resource.Id.imageSubmittal),
                buttonVote = view.FindViewById<Button>(Resource.Id.buttonVote),
                textVote = view.FindViewById<TextView>(Resource.Id.textVote),
                imageCreatedBy = view.FindViewById<CircularImageView>(Resource.Id.bylineProfilePhotoImageView),
                textCreatedBy = view.FindViewById<TextView>(Resource.Id.bylineHandleTextView),
                textCreatedByTitle = view.FindViewById<TextView>(Resource.Id.bylineTitleTextView),
                layoutComment = view.FindViewById<ViewGroup>(Resource.Id.commentLayout),
                textCommentCount = view.FindViewById<TextView>(Resource.Id.commentCountTextView),
            };

            // The address width is capped at 60% of the screen width so the address leaves room
            // for the rest of that line.
            var screenSize = ScreenMetricsHelper.GetScreenSize (this.activity);
            int userWidth = (int)((screenSize.X) * MAX_ADDRESS_WIDTH_SCREEN_RATIO);
            vh.textAddressNormal.SetMaxWidth(userWidth);

            if (vh.textCreatedBy != null)
            {
                vh.textCreatedBy.Click += DisplayCreatorProfile;
            }

            if (vh.textCreatedByTitle != null)
            {
                vh.textCreatedByTitle.Click += DisplayCreatorProfile;
            }

            if (vh.layoutUpvote != null)
            {
                vh.layoutUpvote.Touch += DoVoteAndManageState;
            }

            // GetView and GetViewHolder both rely on the ViewHolder being in this Tag.
            view.Tag = vh;
            return view;
        }

        /// <summary>
        /// Resets each view the binding writes, so nothing from the row's previous post shows while
        /// the new values load. Every view is null-checked because the layout may not contain all
        /// of them.
        /// </summary>
        private void ClearViewHolderContent(ViewHolder viewHolder)
        {
            if (viewHolder.imageStatus != null) 
            {
                viewHolder.imageStatus.SetImageDrawable(null);
            }

            if (viewHolder.imageRequester != null) 
            {
                viewHolder.imageRequester.Clear ();
            }

            if (viewHolder.imageCompleter != null)
            {
                viewHolder.imageCompleter.Clear ();
            }

            if (viewHolder.textTitle != null)
            {
                viewHolder.textTitle.Text = string.Empty;
            }

            if (viewHolder.textDistance != null)
            {
                viewHolder.textDistance.Text = string.Empty;
            }

            if (viewHolder.textAddressNormal != null)
            {
                viewHolder.textAddressNormal.Text = string.Empty;
            }

            if (viewHolder.textTime != null)
            {
                viewHolder.textTime.Text = string.Empty;
            }

            if (viewHolder.imageSubmittal != null)
            {
                viewHolder.imageSubmittal.SetImageDrawable(null);
            }

            if (viewHolder.buttonVote != null)
            {
                viewHolder.buttonVote.Text = EMPTY_VOTE_COUNT;
            }

            if (viewHolder.layoutComment != null)
            {
                viewHolder.layoutComment.Visibility = ViewStates.Invisible;
                viewHolder.textCommentCount.Text = string.Empty;
            }
        }

        /// <summary>
        /// Shows the post's medium image, if it has one, at a fixed size. The bytes come from
        /// SpecListCache by post id, or else are downloaded. The image is set only if the view's
        /// tag still holds this post's URL once decoding finishes.
        /// </summary>
        private async Task DisplayPostImage(IndexedPost post, ImageView imageView)
        {
            if (post != null)
            {
                try
                {
                    if (post.MediumImageUrl != null)
                    {
                        SetPostImageSize(imageView);
                        imageView.Visibility = ViewStates.Visible;

                        // either use the image already in cache (for instance from when the post was
                        // created) or fetch it from its URL.
                        var cachedPost = Global.Instance.SpecListCache [post.Id];

                        // set the new image for this item, and keep a referrence to the current imageUrl, so that if the view gets 
                        // reused by the List view, we don't incorrectly set the image when it's written.
                        imageView.Tag = post.MediumImageUrl;
                        // Null stays here if a download gives no bytes, and then nothing is cached
                        // or shown.
                        byte[] imageByteArray = null;
                        if (cachedPost != null)
                        {
                            imageByteArray = cachedPost.SubmittalPictureBitmap;
                        }
                        else
                        {
                            // The download is handed to TaskHelper.RunWithRetry with a count of 3.
                            int numberOfTimesToRetry = 3;
                            imageByteArray = await TaskHelper.RunWithRetry(
                                () => Global.HttpClient.GetByteArrayAsync(post.MediumImageUrl),
                                numberOfTimesToRetry);
                        }

                        if (imageByteArray != null)
                        {
                            // The bytes are stored under the post id, so the next bind of this
                            // post skips the download.
                            Global.Instance.SpecListCache.Add(post.Id, null, imageByteArray);
                            
                            var bitmap = await BitmapFactory.DecodeByteArrayAsync(imageByteArray, 0, imageByteArray.Length);
                            try
                            {
                                // have to make sure the caller hasn't requested a different image for this View
                                string tag = imageView.Tag.ToString();
                                if (tag.Equals(post.MediumImageUrl))
                                {
                                    imageView.SetImageBitmap(bitmap);
                                }
                            }
                            finally
                            {
                                // The decoded bitmap is disposed whether or not it was shown.
                                if (bitmap != null)
                                {
                                    bitmap.Dispose();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Posts without an image collapse the image view, so it takes no space in
                        // the row.
                        imageView.Visibility = ViewStates.Gone;
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorHelper.DisplayAndLogException(this.activity, "Error displaying Post image", ex);
                }
            }
        }

        /// <summary>
        /// The width is the screen width minus 72 dp of side padding, and the height is three
        /// quarters of the width (4:3). If 72 dp comes to 216 px on a 1080 px screen, that gives
        /// 864 × 648 px.
        /// </summary>
        private void SetPostImageSize (ImageView imageView)
        {
            if (_desiredPostImageWidth == 0)
            {
                int sidePaddingInDp = 36 * 2;
                int sidePaddingInPixels = ScreenMetricsHelper.ConvertDPToPixels (imageView.Context, sidePaddingInDp);

                var screenSize = ScreenMetricsHelper.GetScreenSize (imageView.Context as Activity);

                _desiredPostImageWidth = screenSize.X - sidePaddingInPixels;
                _desiredPostImageHeight = (int)(_desiredPostImageWidth * .75);
            }

            imageView.LayoutParameters.Width = _desiredPostImageWidth;
            imageView.LayoutParameters.Height = _desiredPostImageHeight;
            imageView.RequestLayout ();
        }

        private void buttonVote_Click (object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Touch fires on down, move and up, so only the up event acts. The current state is saved
        /// first and the new one is shown at once, before the server call. If the call throws, the
        /// saved state is shown again, but only if the row still holds the same post.
        /// </summary>
        private async void DoVoteAndManageState(object sender, View.TouchEventArgs args)
        {
            if (args.Event.Action != MotionEventActions.Up)
            {
                return;
            }

            FrameLayout container = null;
            IndexedPost post = null;
            bool isSuccessfullyVoted = false;
            bool priorHasVoted = false;
            int priorVoteCount = 0;
            try
            {
                container = sender as FrameLayout;
                var vh = this.GetViewHolder (container);
                post = vh.currentPost;
                // Instructional and own posts end here with a message; nothing is shown or rolled
                // back.
                if (post.IsInstructionalPost ())
                {
                    ErrorHelper.DisplayGenericAlertDialog (this.activity, Constants.InstructionalPostMessageTitle, Constants.InstructionalPostVoteMessage, null);
                    return;
                }

                if (post.IsCurrentUserPoster ())
                {
                    ErrorHelper.DisplayCantVoteOwnPost (vh.parentView.Context);
                    return;
                }

                priorHasVoted = post.HasVoted;
                priorVoteCount = post.VoteCount;

                if (post.HasVoted)
                {
                    // The unvote analytics event is sent before the call, but the vote event below
                    // only after the call succeeds.
                    AnalyticsExtensions.SendEvent (Global.Instance.GATracker, "uiaction", "Content", "UnVote");
                    // Optimistic UI
                    DisplayVoteValues (container, !post.HasVoted, (post.VoteCount - 1));
                    await post.UnvoteIfNecessary ();
                }
                else
                {
                    // Optimistic UI
                    DisplayVoteValues (container, !post.HasVoted, (post.VoteCount + 1));
                    await post.UpvoteIfNecessary ();
                    AnalyticsExtensions.SendEvent (Global.Instance.GATracker, "uiaction", "Content", "Vote");
                }

                // Reached only when the vote call did not throw; it keeps the optimistic display
                // as it is.
                isSuccessfullyVoted = true;
            }
            catch (System.Exception ex)
            {
                ErrorHelper.DisplayAndLogException (container.Context, "Error applying vote change", ex);
            }

            // A row recycled for another post during the request is left as it is.
            if (!isSuccessfullyVoted && this.GetViewHolder (container)?.currentPost == post)
            {
                // Undo Optimistic UI
                DisplayVoteValues (container, priorHasVoted, priorVoteCount);
            }
        }

        /// <summary>
        /// Binding uses the post's own state without animation. The poster's own post shows the
        /// voted style even if HasVoted is false.
        /// </summary>
        private void DisplayVoteValues(FrameLayout layoutUpvote, IndexedPost post)
        {
            DisplayVoteValues(layoutUpvote, (post.HasVoted || post.IsCurrentUserPoster()), post.VoteCount, false);
        }

        private delegate void DisplayValuesDelegate(ViewHolder vh, ValueCache vc);

        /// <summary>
        /// Sets the count, the background, the icon and the text colour for the voted or not-voted
        /// state. Animation runs only when useAnimations is true, its default, which is the case
        /// for taps in DoVoteAndManageState.
        /// </summary>
        private void DisplayVoteValues(FrameLayout layoutUpvote, bool hasVoted, int voteCount, bool useAnimations = true)
        {
            var relativeUpvote = layoutUpvote.FindViewById<RelativeLayout>(Resource.Id.upvoteRelativeLayout);
            var imageUpvote = layoutUpvote.FindViewById<ImageView>(Resource.Id.upvoteImageView);
            var votedTextView = layoutUpvote.FindViewById<TextView>(Resource.Id.votedTextView);

            votedTextView.Text = voteCount.ToString();

            Animation animation = null;
            if (hasVoted)
            {
                relativeUpvote.SetBackgroundResource(Resource.Drawable.upvote_button_active_background);
                imageUpvote.SetImageResource(Resource.Drawable.first_of_upvote_icon);
                votedTextView.SetTextColor(NearbyAdapter.HasUpvotedColor);
                if (useAnimations)
                {
                    animation = AnimationUtils.LoadAnimation(this.activity, Resource.Animation.vote_up_anim);
                }
            }
            else
            {
                relativeUpvote.SetBackgroundResource(Resource.Drawable.upvote_button_background);
                imageUpvote.SetImageResource(Resource.Drawable.orange_up_carrot_icon);
                votedTextView.SetTextColor(NearbyAdapter.CanUpvoteColor);
                if (useAnimations)
                {
                    animation = AnimationUtils.LoadAnimation(this.activity, Resource.Animation.vote_down_anim);
                }
            }

            if (animation != null)
            {
                imageUpvote.StartAnimation(animation);
            }
        }

        /// <summary>
        /// Walks up from a nested view, such as a byline text or the vote layout, to the first
        /// ancestor whose Tag is a ViewHolder. It returns null if view is null or if no such
        /// ancestor exists.
        /// </summary>
        private ViewHolder GetViewHolder(View view)
        {
            if (view == null)
            {
                return null;
            }

            View curView = view;

            while (curView != null && !(curView.Tag is ViewHolder))
            {
                curView = curView.Parent as View;
            }

            return curView != null ? curView.Tag as ViewHolder : null;
        }

        // Embedded Class.
        private class ViewHolder : Java.Lang.Object
        {
            // Used for tagging custom views with the ViewHolder pattern.
            internal const int Key = 1;

            // Normal Spec Fileds.
            internal View parentView;
            /// <summary>
            /// Views are looked up once in CreateClosedSpecView; null marks a view that the layout
            /// does not contain.
            /// </summary>
            internal FrameLayout layoutUpvote;
            internal UpvoteUIManager upvoteUIManager;
            internal ImageView imageStatus;
            internal CircularImageView imageRequester;
            internal CircularImageView imageCompleter;
            internal TextView textRanking;
            internal TextView textTitle;
            internal TextView textSubmittalNotes;
            internal TextView textDistance;
            internal TextView textAddressNormal;
            internal TextView textTime;
            internal CircularImageView imageCreatedBy;
            internal TextView textCreatedBy;
            internal TextView textCreatedByTitle;
            internal ImageView imageSubmittal;
            internal Button buttonVote;
            internal TextView textVote;
            internal ViewGroup layoutComment;
            internal TextView textCommentCount;
            /// <summary>
            /// The post this row shows now. It is compared after awaits and in event handlers to
            /// find rows that were reused.
            /// </summary>
            internal IndexedPost currentPost;
        }

        internal class ValueCache : Java.Lang.Object
        {
            internal Galratec.Core.Models.Spec spec;
            internal int ranking;
            internal string title;
            internal string submittalNotes;
            internal string distance;
            internal string address;
            internal string time;
            internal string askedBy;
            internal string answeredBy;
            internal byte[] imageByteArray;
        }
    }
}
