/*
 * Supplies rows for an Android list of specs and picks one of two row layouts depending on whether
 * the spec is closed. GetView reuses or inflates a row, whose ViewHolder is kept in the row's Tag,
 * clears the row, then fills it from a ValueCache entry stored per position in valueCacheList. An
 * entry is built the first time its position is shown. Its slower values (distance and submittal
 * image) are filled later by fire-and-forget async methods that write into that same entry. Each
 * vote button carries its row's entry in its Tag, so a click can cast or remove a vote for that
 * spec and update the count shown. Layout ids, upvote layout, image URI and completion time come
 * from virtual members.
 */
namespace Galratec.AndroidApp
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Android.Content;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V4.Widget;
    using Android.Views;
    using Android.Widget;
    using Common;
    using Core.Models;
    using Core.ViewModels;

    /// <summary>
    /// In this base class both layout id properties return -1, so rows are inflated from whatever
    /// ids a subclass returns for them.
    /// </summary>
    public class SpecAdapter : BaseAdapter<Spec>
    {
        /// <summary>
        /// ListView keeps a separate recycling pool for each view type, so the convertView handed
        /// to GetView always comes from the pool of that position's type. The two type values must
        /// stay in the range 0 to VIEW_TYPE_COUNT - 1.
        /// </summary>
        private const int VIEW_TYPE_COUNT = 2;
        private const int OPEN_SPEC_VIEW_TYPE = 0;
        private const int CLOSED_SPEC_VIEW_TYPE = 1;
        private const int VOTE_COUNT_NOT_SET = -1;
        /// <summary>
        /// Placeholder text shown on a vote button after it is cleared and after a failed vote.
        /// </summary>
        private const string EMPTY_VOTE_COUNT = "--";
        private delegate void DisplayValuesDelegate(ViewHolder vh, ValueCache vc);

        private Context context;
        private IList<Spec> specs;
        private IList<Vote> votes;
        /// <summary>
        /// Entry i holds the display values for the row at position i, or null if that row has not
        /// been built yet. The list starts empty, sized to the spec count, and AddToValueCacheList
        /// grows it.
        /// </summary>
        internal List<ValueCache> valueCacheList;
        private LocationClientHelper locationHelper;
        private SwipeRefreshLayout _swipeRefresh;
        /// <summary>
        /// Holds the text from the last read of Count and is added to error logs as context. It
        /// changes only when Count is read.
        /// </summary>
        private string specListCountTag = "spec list count not set";

        /// <summary>
        /// With this constructor, votes stays null, and that null is what the vote display passes
        /// along.
        /// </summary>
        public SpecAdapter(Context context, IList<Spec> specs, LocationClientHelper locationHelper, SwipeRefreshLayout swipeRefresh = null)
        {
            this.context = context;
            this.specs = specs;
            this.valueCacheList = specs != null ? new List<ValueCache>(specs.Count) : new List<ValueCache>();
            this.locationHelper = locationHelper;
            this._swipeRefresh = swipeRefresh;
        }

        /// <summary>
        /// Also keeps the votes that DoVoteDisplay uses to work out each spec's count and whether
        /// the user has voted.
        /// </summary>
        public SpecAdapter(Context context, IList<Spec> specs, IList<Vote> votes, LocationClientHelper locationHelper, SwipeRefreshLayout swipeRefresh)
            : this(context, specs, locationHelper, swipeRefresh)
        {
            this.votes = votes;
        }

        /// <summary>
        /// Returns null instead of throwing. A null list is only logged, while a failing index is
        /// both shown to the user and logged through ErrorHelper.
        /// </summary>
        public override Spec this[int position]
        {
            get
            {
                Spec returnSpec = null;

                try
                {
                    if (specs != null)
                    {
                        returnSpec = specs[position];
                    }
                    else
                    {
                        ErrorHelper.LogErrorMessage("Specs null during call to SpecAdapter[this]");
                    }
                }
                catch (Exception ex)
                {
                    ErrorHelper.DisplayAndLogException(this.context, ex, "method=SpecAdapter indexer");
                }

                return returnSpec;
            }
        }

        /// <summary>
        /// A null list counts as 0 rows. Each read also refreshes specListCountTag.
        /// </summary>
        public override int Count
        {
            get 
            { 
                int specListCount = 0;

                if (specs != null)
                {
                    specListCount = specs.Count;
                    specListCountTag = "Spec count=" + specListCount;
                }
                else
                {
                    specListCountTag = "Spec count=0 - specs is NULL";
                }

                return specListCount;
            }
        }

        /// <summary>
        /// The position serves as the id, so a row's id changes whenever the spec list is
        /// reordered.
        /// </summary>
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
        /// Closed specs get the closed layout, and every other spec gets the open one.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var returnType = OPEN_SPEC_VIEW_TYPE;
            Spec spec = this[position];

            if (spec.IsStatusClosed())
            {
                returnType = CLOSED_SPEC_VIEW_TYPE;
            }

            return returnType;
        }

        /// <summary>
        /// If an exception occurs, it is shown and logged with the position, spec and count tags.
        /// The view reached so far, which may be null, is still returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View parentView = null;
            string positionTag = "position=" + position;
            // Starts as a placeholder so that an error thrown before the spec is read still logs a
            // tag.
            string specInfoTag = "spec not yet set";

            try
            {
                Spec spec = this[position];
                specInfoTag = "Spec title=" + spec.Title + " | Id=" + spec.ObjectId;

                switch (this.GetItemViewType(position))
                {
                    case OPEN_SPEC_VIEW_TYPE:
                        // A recycled view is used as it is, because it came from this type's pool
                        // and its Tag already holds a ViewHolder built for the open layout.
                        parentView = convertView != null ? convertView : CreateOpenSpecView();

                        ViewHolder vhOpen = parentView.Tag as ViewHolder;

                        // Clearing first blanks views the display step does not set for this type,
                        // such as the submittal image. It also puts the placeholder on the vote
                        // button.
                        ClearViewHolderContent(vhOpen);

                        // A cached entry is reused once its position holds one; otherwise it is
                        // built and stored at its position. Cached entries are never rebuilt, so
                        // a changed spec list keeps showing the old values at those positions.
                        ValueCache vcOpen = position < this.valueCacheList.Count && this.valueCacheList[position] != null ? this.valueCacheList[position] : CreateOpenSpecValueCache(position, vhOpen);

                        DisplayOpenSpecValues(vhOpen, vcOpen);
                        break;
                    case CLOSED_SPEC_VIEW_TYPE:
                        parentView = convertView != null ? convertView : CreateClosedSpecView();

                        ViewHolder vhClosed = parentView.Tag as ViewHolder;

                        ClearViewHolderContent(vhClosed);

                        // Same lookup-or-build rule as for open rows, but it builds a closed
                        // entry. The tags are passed on so async image errors can be logged with
                        // them.
                        ValueCache vcClosed = position < this.valueCacheList.Count && this.valueCacheList[position] != null ? this.valueCacheList[position] : CreateClosedSpecValueCache(position, vhClosed, positionTag, specInfoTag);

                        DisplayClosedSpecValues(vhClosed, vcClosed, positionTag, specInfoTag);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.context, "Error loading Specs *** GetView ***", ex, "method=SpecAdapter.GetView", positionTag, specInfoTag, this.specListCountTag);
            }

            return parentView;
        }

        /// <summary>
        /// Each view is null-checked because FindViewById returns null for ids that a subclass
        /// layout does not contain. The distance is still null if its lookup has not finished, so
        /// the distance text is then blank.
        /// </summary>
        private void DisplayOpenSpecValues(ViewHolder vh, ValueCache vc)
        {
            if (vh.imageStatus != null)
            {
                vh.imageStatus.SetImageResource(Resource.Drawable.StatusOpen);
            }

            if (vh.imageRequester != null)
            {
                vh.imageRequester.DisplayRequestingUser(vc.spec);
            }

            if (vh.textRanking != null)
            {
                // The ranking is position + 1, so the row at position 0 shows 1.
                vh.textRanking.Text = vc.ranking.ToString();
            }

            if (vh.textTitle != null)
            {
                vh.textTitle.Text = vc.title;
            }

            if (vh.textDistance != null)
            {
                vh.textDistance.Text = vc.distance;
            }

            if (vh.textTime != null)
            {
                vh.textTime.Text = vc.time;
            }

            DoVoteDisplay(vh, vc);
        }

        /// <summary>
        /// This is async void, so GetView returns the row before the image is decoded. Exceptions
        /// must be caught here because no caller can observe them.
        /// </summary>
        private async void DisplayClosedSpecValues(ViewHolder vh, ValueCache vc, string positionTag, string specInfoTag)
        {
            try
            {
                if (vh.imageStatus != null)
                {
                    vh.imageStatus.SetImageResource(Resource.Drawable.StatusClosed);
                }

                if (vh.imageRequester != null)
                {
                    vh.imageRequester.DisplayRequestingUser(vc.spec);
                }

                if (vh.imageCompleter != null)
                {
                    vh.imageCompleter.DisplayCompletingUser(vc.spec);
                }

                if (vh.textRanking != null)
                {
                    vh.textRanking.Text = vc.ranking.ToString();
                }

                if (vh.textTitle != null)
                {
                    vh.textTitle.Text = vc.title;
                }

                if (vh.textSubmittalNotes != null)
                {
                    vh.textSubmittalNotes.Text = vc.submittalNotes;
                }

                if (vh.textDistance != null)
                {
                    vh.textDistance.Text = vc.distance;
                }

                if (vh.textTime != null)
                {
                    vh.textTime.Text = vc.time;
                }

                LogHelper.Debug(string.Format("DisplayClosedSpecValues - SpecObject:{0}  DisplayTime:{1}", vc.spec.GetLogInfo(), vc.time));
                DoVoteDisplay(vh, vc);

                // Awaited last, so every text field is already filled before the decode yields.
                await DisplaySubmittalImage(vh, vc, positionTag, specInfoTag);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.context, ex, "method=SpecAdapter.DisplayClosedSpecValues", "AccessCode=" + SpecAccessCache.AccessCode, positionTag, specInfoTag, this.specListCountTag);
            }
        }

        /// <summary>
        /// Passes the spec and votes to the row's upvote manager. When the layout has a vote
        /// button, it tags the button with the entry so a click can find the spec, then shows the
        /// count and voted state. GetVoteInfo is called at most once per display.
        /// </summary>
        private void DoVoteDisplay(ViewHolder vh, ValueCache vc)
        {
            VoteInfo voteInfo = null;

            if (vh.upvoteUIManager != null)
            {
                vh.upvoteUIManager.SetSpecAndVotes(vc.spec, this.votes);
                vh.upvoteUIManager.DisplayCurrentState();
            }

            if (vh.buttonVote != null)
            {
                // The tag is reset on every display, so a recycled button always refers to the
                // spec it currently shows.
                vh.buttonVote.Tag = vc;

                voteInfo = vc.spec.GetVoteInfo(this.votes, true);

                vh.buttonVote.Text = voteInfo.VoteCount.ToString();

                // A recycled button may still be disabled by an earlier vote or a failure, and it
                // is enabled again here.
                vh.buttonVote.SetEnabledAndClickable(true);

                vh.buttonVote.SetVotabilityState(voteInfo.HasVoted);
            }

            if (vh.textVote != null)
            {
                // only fetch the vote info if it was not already set above
                if (voteInfo == null)
                {
                    voteInfo = vc.spec.GetVoteInfo(this.votes, true);
                }

                vh.textVote.Text = voteInfo.VoteCount.ToString();
            }
        }

        /// <summary>
        /// Each entry is stored at its position, because lookups take the list index as the
        /// position. Example: with 3 cached rows, position 5 leaves empty entries at 3 and 4, built
        /// when those rows are shown.
        /// </summary>
        private void AddToValueCacheList(ValueCache vc, int position)
        {
            // An out-of-order request (a fast scroll, a restored scroll position) is logged.
            if (position != this.valueCacheList.Count)
            {
                // The position and the current list length are both logged to show how far the
                // request jumped ahead.
                string errorMessage = string.Format("SpecAdapter - items requested in unexpected order. Position={0}, List Count={1}", position, this.valueCacheList.Count);

                // Log it directly since this is not a real exception
                ErrorHelper.LogErrorMessage(errorMessage);
            }

            // Pads the list with nulls until the index exists; GetView treats a null entry as not
            // built.
            while (this.valueCacheList.Count <= position)
            {
                this.valueCacheList.Add(null);
            }
            this.valueCacheList[position] = vc;
        }

        /// <summary>
        /// Inflates the open layout, finds each child view once and keeps them in a ViewHolder on
        /// the view's Tag, so later GetView calls skip FindViewById. The click handler is attached
        /// only here, once per inflated view, so recycling never adds a second handler.
        /// </summary>
        private View CreateOpenSpecView()
        {
            View parentView;
            var li = this.context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

            // With a null root, the layout's root layout parameters are not applied.
            parentView = li.Inflate(this.OpenSpecViewResourceId, null);

            ViewHolder viewHolder = new ViewHolder
            { 
                parentView = parentView, 
                upvoteUIManager = new UpvoteUIManager(parentView, Resource.Id.imageButtonVote, this.UpvoteLayout, this._swipeRefresh),
                imageStatus = parentView.FindViewById<ImageView>(Resource.Id.imageStatus),
                imageRequester = parentView.FindViewById<CircularImageView>(Resource.Id.imageRequester),
                textRanking = parentView.FindViewById<TextView>(Resource.Id.textRanking),
                textTitle = parentView.FindViewById<TextView>(Resource.Id.textTitle),
                textDistance = parentView.FindViewById<TextView>(Resource.Id.textDistance),
                textTime = parentView.FindViewById<TextView>(Resource.Id.textTime),
                buttonVote = parentView.FindViewById<Button>(Resource.Id.imageButtonVote),
                textVote = parentView.FindViewById<TextView>(Resource.Id.textVote)
            };

            if (viewHolder.buttonVote != null)
            {
                viewHolder.buttonVote.Click += buttonVote_Click;
            }

            parentView.Tag = viewHolder;

           return parentView;
        }

        /// <summary>
        /// Same steps as CreateOpenSpecView, plus the completer image, submittal notes and
        /// submittal image views that the closed layout uses.
        /// </summary>
        private View CreateClosedSpecView()
        {
            View parentView;
            var li = this.context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

            parentView = li.Inflate(this.ClosedSpecViewResourceId, null);

            ViewHolder viewHolder = new ViewHolder
            {
                parentView = parentView,
                upvoteUIManager = new UpvoteUIManager(parentView, Resource.Id.imageButtonVote, this.UpvoteLayout, this._swipeRefresh),
                imageStatus = parentView.FindViewById<ImageView>(Resource.Id.imageStatus),
                imageRequester = parentView.FindViewById<CircularImageView>(Resource.Id.imageRequester),
                imageCompleter = parentView.FindViewById<CircularImageView>(Resource.Id.imageCompleter),
                textRanking = parentView.FindViewById<TextView>(Resource.Id.textRanking),
                textTitle = parentView.FindViewById<TextView>(Resource.Id.textTitle),
                textSubmittalNotes = parentView.FindViewById<TextView>(Resource.Id.textSubmittalNotes),
                textTime = parentView.FindViewById<TextView>(Resource.Id.textTime),
                textDistance = parentView.FindViewById<TextView>(Resource.Id.textDistance),
                imageSubmittal = parentView.FindViewById<ImageView>(Resource.Id.imageSubmittal),
                buttonVote = parentView.FindViewById<Button>(Resource.Id.imageButtonVote),
                textVote = parentView.FindViewById<TextView>(Resource.Id.textVote)
            };

            if (viewHolder.buttonVote != null)
            {
                viewHolder.buttonVote.Click += new EventHandler(buttonVote_Click);
            }

            parentView.Tag = viewHolder;
            return parentView;
        }

        /// <summary>
        /// Blanks each view the holder has and skips fields left null. Ranking, submittal notes and
        /// vote text are not cleared here because the display step always sets them.
        /// </summary>
        private void ClearViewHolderContent(ViewHolder viewHolder)
        {
            if (viewHolder.imageStatus != null)
            {
                viewHolder.imageStatus.SetImageDrawable(null);
            }

            if (viewHolder.imageRequester != null)
            {
                viewHolder.imageRequester.Clear();
            }

            if (viewHolder.imageCompleter != null)
            {
                viewHolder.imageCompleter.Clear();
            }

            if (viewHolder.textTitle != null)
            {
                viewHolder.textTitle.Text = string.Empty;
            }

            if (viewHolder.textDistance != null)
            {
                viewHolder.textDistance.Text = string.Empty;
            }

            if (viewHolder.textAddress != null)
            {
                viewHolder.textAddress.Text = string.Empty;
            }

            if (viewHolder.textTime != null)
            {
                viewHolder.textTime.Text = string.Empty;
            }

            if (viewHolder.textAskedBy != null)
            {
                viewHolder.textAskedBy.Text = string.Empty;
            }

            if (viewHolder.textAnsweredBy != null)
            {
                viewHolder.textAnsweredBy.Text = string.Empty;
            }

            if (viewHolder.imageSubmittal != null)
            {
                viewHolder.imageSubmittal.SetImageDrawable(null);
            }
            
            if (viewHolder.buttonVote != null)
            {
                viewHolder.buttonVote.Text = SpecAdapter.EMPTY_VOTE_COUNT;
            }
        }

        /// <summary>
        /// Builds the entry from the spec, stores it at its position and returns it before the
        /// distance is known. A null spec gets an entry titled "NULL Spec" with no spec, and that
        /// entry is cached as well.
        /// </summary>
        private ValueCache CreateOpenSpecValueCache(int position, ViewHolder vh)
        {
            ValueCache vc = null;
            Spec spec = this[position];

            if (spec != null)
            {
                vc = new ValueCache
                {
                    spec = spec,
                    ranking = position + 1,
                    title = spec.Title,
                    time = spec.CreatedAt.ToGalratecDisplayTime(),
                };

                // Not awaited, so the entry is displayed first and the distance appears only when
                // the row is drawn again.
                PopulateOpenAsync(spec, vc, vh);
            }
            else
            {
                vc = new ValueCache
                {
                    title = "NULL Spec"
                };
            }

            AddToValueCacheList(vc, position);
            return vc;
        }

        /// <summary>
        /// Its own catch shows and logs a failed lookup, which leaves vc.distance null.
        /// </summary>
        private async void PopulateOpenAsync(Spec spec, ValueCache vc, ViewHolder vh)
        {
            try
            {
                // Populate the distance value
                vc.distance = await this.locationHelper.GetSpecDistanceFormattedAsync(spec);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(context, ex, "method=PopulateOpenAsync");
            }
        }

        /// <summary>
        /// Like the open version, plus submittal notes and completion time. The image comes from
        /// the app-wide list cache when present, otherwise from a download. If
        /// GetDisplayTimeForCompleted throws, nothing is stored and the exception reaches GetView's
        /// catch, so the next display of that position tries again.
        /// </summary>
        private ValueCache CreateClosedSpecValueCache(int position, ViewHolder vh, string positionTag, string specInfoTag)
        {
            ValueCache vc = null;
            Spec spec = this[position];
            Submittal sub = spec.AcceptedSubmittal;

            if (spec != null)
            {
                vc = new ValueCache()
                {
                    spec = spec,
                    ranking = position + 1,
                    title = spec.Title,
                    // for standalone posts, we use the spec title as the submittal notes
                    submittalNotes = spec.RequestType == Spec.RequestTypes.Standalone ? spec.Title : sub.Notes,
                    time = this.GetDisplayTimeForCompleted(spec).ToGalratecDisplayTime(),
                };

                // GetDisplayTimeForCompleted is called a second time only for this log line.
                LogHelper.Debug(string.Format("CreateClosedSpecValueCache - SpecId:{0}  TimeForComplete:{1}  DisplayTime:{2}", spec.GetLogInfo(), this.GetDisplayTimeForCompleted(spec), vc.time));

                // If image is in the cache, use it.  If not, go fetch it.
                SpecListCacheItem cacheItem = Global.Instance.SpecListCache[spec.ObjectId];

                if (cacheItem != null)
                {
                    // The cached bytes are set before GetView displays the entry, so the image is
                    // decoded during this first display.
                    vc.imageByteArray = cacheItem.SubmittalPictureBitmap;
                    // Not awaited: only the distance is still to come.
                    PopulateOpenAsync(spec, vc, vh);
                }
                else
                {
                    // Not awaited: the image is shown once downloaded; the distance arrives after
                    // the first display and shows only when the row is drawn again.
                    PopulateClosedAsync(spec, sub, vc, vh, positionTag, specInfoTag);
                }
            }
            else
            {
                vc = new ValueCache
                {
                    title = "NULL Spec",
                };
            }

            AddToValueCacheList(vc, position);
            return vc;
        }

        /// <summary>
        /// Downloads the image bytes through the shared HttpClient, stores them on the entry, and
        /// draws them if the row still belongs to this entry. It then looks up the distance. A
        /// failed download also skips the distance lookup, since both steps share one try.
        /// </summary>
        private async void PopulateClosedAsync(Spec spec, Submittal submittal, ValueCache vc, ViewHolder vh, string positionTag, string specInfoTag)
        {
            try
            {
                // Populate the submittal image
                Uri imageUri = this.GetSubmittalImageUri(submittal);
                // GetSubmittalImageUri can be overridden, so a subclass decides which image size
                // is fetched.
                Task<byte[]> picData = Global.HttpClient.GetByteArrayAsync(imageUri);
                byte[] imageBytes = await picData;
                vc.imageByteArray = imageBytes;

                // Shown at once if the row still shows this spec.
                if (vh.imageSubmittal.Tag == vc)
                {
                    await DisplaySubmittalImage(vh, vc, positionTag, specInfoTag);
                }

                // Populate the distance value
                vc.distance = await this.locationHelper.GetSpecDistanceFormattedAsync(spec);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.context, ex, "method=PopulateClosedAsync", positionTag, specInfoTag, this.specListCountTag);
            }
        }

        /// <summary>
        /// Decodes the stored bytes on a background thread and shows the result, or blanks the view
        /// when no bytes exist yet. Errors are logged with the row tags.
        /// </summary>
        private async Task DisplaySubmittalImage(ViewHolder vh, ValueCache vc, string positionTag, string specInfoTag)
        {
            try
            {
                // Marks which spec the image view shows, so a decode that ends after the row was
                // recycled for another spec does not show its image there.
                vh.imageSubmittal.Tag = vc;
                if (vc.imageByteArray != null)
                {
                    Bitmap bitmap = null;

                    var opts = new BitmapFactory.Options();
                    // A sample size of 2 halves each side, so a 1000×800 image decodes to 500×400,
                    // a quarter of the pixels.
                    opts.InSampleSize = 2;

                    bitmap = await BitmapFactory.DecodeByteArrayAsync(vc.imageByteArray, 0, vc.imageByteArray.Length, opts);

                    // The managed Bitmap wrapper is disposed when the block ends, including when
                    // the tag no longer matches and the bitmap is never shown.
                    using (bitmap)
                    {
                        // Checked again after the await, because the row may have been rebound to
                        // another entry during the decode.
                        if (vh.imageSubmittal.Tag == vc)
                        {
                            vh.imageSubmittal.SetImageBitmap(bitmap);
                        }
                    }
                }
                else
                {
                    // With no bytes yet, the image stays blank until they are downloaded.
                    vh.imageSubmittal.SetImageDrawable(null);
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this.context, "Loading Spec - PopulateClosedAsync", ex, positionTag, specInfoTag, this.specListCountTag);
            }
        }

        // private methods

        private void buttonVote_Click(object sender, EventArgs e)
        {
            var buttonVote = sender as Button;
            var vc = buttonVote.Tag as ValueCache;

            DoVoteAndManageState(buttonVote, vc);
        }

        /// <summary>
        /// Updates the shown count by one straight away (7 becomes 8 for a new vote, or 6 for a
        /// removed one), disables the button, sends the vote or removal, waits five seconds, then
        /// re-enables the button and records the count and state. On failure the button shows "--"
        /// and stays disabled until a later display re-enables it.
        /// </summary>
        private async void DoVoteAndManageState(Button buttonVote, ValueCache vc)
        {
            try
            {
                // Read before anything changes; HasVoted decides between voting and un-voting and
                // the direction of the count change.
                VoteInfo voteInfo = vc.spec.GetVoteInfo(this.votes, true);

                // disable and make view not clickable
                buttonVote.Text = (int.Parse(buttonVote.Text) + (voteInfo.HasVoted ? -1 : 1)).ToString();
                buttonVote.SetEnabledAndClickable(false);

                Core.ViewModels.VoteViewModel voteViewModel = new Core.ViewModels.VoteViewModel();

                Submittal submittal = vc.spec.AcceptedSubmittal;

                if (voteInfo.HasVoted)
                {
                    // un-vote
                    await vc.spec.UnvoteFor();

                    LogHelper.Debug("Deleting Vote for Spec=" + vc.spec.ObjectId + " and Submittal=" + submittal?.ObjectId);

                    // The button stays disabled for these five seconds after the server call.
                    await Task.Delay(5000);

                    LogHelper.Debug("Done Deleting Vote for Spec=" + vc.spec.ObjectId + " and Submittal=" + submittal?.ObjectId);
                }
                else
                {
                    // vote
                    await vc.spec.VoteFor();

                    LogHelper.Debug("Creating Vote for Spec=" + vc.spec.ObjectId + " and Submittal=" + submittal?.ObjectId);

                    await Task.Delay(5000);

                    LogHelper.Debug("Done Creating Vote for Spec=" + vc.spec.ObjectId + " and Submittal=" + submittal?.ObjectId);
                }

                // do these things on the UI thread
                // enable and make view clickable
                buttonVote.SetEnabledAndClickable(true);
                // The vote changed: the cached vote info (the same object) and the button show the
                // new state.
                var hasVoted = !voteInfo.HasVoted;
                // Records the count parsed from the button, which is the value set before the
                // server call.
                VoteCache.Add(vc.spec, int.Parse(buttonVote.Text), hasVoted);
                buttonVote.SetVotabilityState(hasVoted);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(context, "An error occurred while attempting to update the vote", ex);
                buttonVote.Text = EMPTY_VOTE_COUNT;
                buttonVote.SetEnabledAndClickable(false);
            }
        }

        // overrides

        protected virtual int OpenSpecViewResourceId
        {
            // Returns -1 here; subclasses override it with the open row's layout id.
            get
            {
                return -1;
            }
        }

        protected virtual int ClosedSpecViewResourceId
        {
            // Returns -1 here; subclasses override it with the closed row's layout id.
            get
            {
                return -1;
            }
        }

        protected virtual UpvoteUIManagerLayout UpvoteLayout
        {
            // Vertical unless a subclass overrides it; passed to each row's UpvoteUIManager.
            get
            {
                return UpvoteUIManagerLayout.Vertical;
            }
        }

        /// <summary>
        /// Uses the accepted submittal's medium image URL; subclasses may pick another image.
        /// </summary>
        protected virtual Uri GetSubmittalImageUri(Submittal submittal)
        {
            return submittal.MediumImage.Url;
        }

        /// <summary>
        /// Throws when the accepted submittal's data is not loaded; otherwise the completion time
        /// is that submittal's creation time.
        /// </summary>
        protected virtual DateTime? GetDisplayTimeForCompleted(Spec spec)
        {
            if (!spec.AcceptedSubmittal.IsDataAvailable)
            {
                string error = string.Format("Spec submittal is not yet fetched - Spec: {0} | {1}", spec.ObjectId, spec.Title);
                throw new Exception(error);
            }

            return spec.AcceptedSubmittal.CreatedAt;
        }

        // child classes

        private class ViewHolder : Java.Lang.Object
        {
            internal const int Key = 1;

            /// <summary>
            /// The holder derives from Java.Lang.Object so it can be stored in View.Tag, which
            /// holds Java objects. Each view field is null when the row's layout lacks that view.
            /// </summary>
            internal View parentView;
            internal UpvoteUIManager upvoteUIManager;

            internal ImageView imageStatus;
            internal CircularImageView imageRequester;
            internal CircularImageView imageCompleter;
            internal TextView textRanking;
            internal TextView textTitle;
            internal TextView textSubmittalNotes;
            internal TextView textDistance;
            internal TextView textAddress;
            internal TextView textTime;
            internal TextView textAskedBy;
            internal TextView textAnsweredBy;
            internal ImageView imageSubmittal;
            internal Button buttonVote;
            internal TextView textVote;
        }

        /// <summary>
        /// Display values for one position, derived once from its spec. It derives from
        /// Java.Lang.Object so it can sit in button and image view Tags, where a reference
        /// comparison tells which row an async result belongs to.
        /// </summary>
        internal class ValueCache : Java.Lang.Object
        {
            internal Spec spec;
            internal int ranking;
            internal string title;
            internal string submittalNotes;
            /// <summary>
            /// Null until the async distance lookup completes.
            /// </summary>
            internal string distance;
            internal string address;
            internal string time;
            internal string askedBy;
            internal string answeredBy;
            /// <summary>
            /// Raw image bytes, either cached or downloaded, decoded again on each display.
            /// </summary>
            internal byte[] imageByteArray;
        }
    }
}
