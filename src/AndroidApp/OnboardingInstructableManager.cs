/*
 * Draws a three-page coaching overlay over the activity's root view, then records in shared
 * preferences that it has been seen so ShowIfNeeded does nothing afterwards. Each page is a newly
 * inflated layout with a top card over the action bar and header and a bottom card whose height
 * comes from the screen, status bar, action bar and header sizes. Tapping a page's check mark
 * removes it and builds the next page. The last page raises Completed, or TeleportTapped through
 * its teleport button, and every touch on the overlay is consumed so the list underneath cannot be
 * used while it shows.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using Android.Views.Animations;
using Galratec.Core.Helpers;
using Galratec.Common;

namespace Galratec.AndroidApp
{
    class OnboardingInstructableManager
    {
        /// <summary>
        /// Marks that no squeezed check mark offset has been cached; real offsets are never
        /// negative, so -1 cannot collide with one.
        /// </summary>
        const int UseStandardPositioning = -1;
        /// <summary>
        /// Converted to pixels at use; page 2 reserves this height for the voting row instead of
        /// measuring a list item.
        /// </summary>
        const int VotingHeightDP = 73;
        const int CheckMarkHeightDP = 28;

        public event Action TeleportTapped;
        public event Action Completed;

        #region Fields
        private Activity _activity;
        private ListView _listFeed;
        private View _headerView;
        private View _currentPage;
        private ViewGroup _parent;
        /// <summary>
        /// Reset to the sentinel on each ShowIfNeeded, so an offset cached during one showing does
        /// not carry into the next.
        /// </summary>
        private int _checkMarkSpacingFromBottom = UseStandardPositioning;
        private string _locationName;
        #endregion

        #region Constructors
        public OnboardingInstructableManager(Activity activity, ListView listFeed, View headerView)
        {
            _activity = activity;
            _listFeed = listFeed;
            _headerView = headerView;
        }
        #endregion

        #region Events
        private void OnTeleportTapped()
        {
            this.TeleportTapped?.Invoke();
        }
        private void OnCompleted()
        {
            Completed?.Invoke();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Set true on show and false only through SetCompletedValues, which just the last page
        /// reaches.
        /// </summary>
        public bool IsVisible { get; private set; }
        #endregion

        #region Methods
        public void ShowIfNeeded(string locationName)
        {
            // Reads the preference on every call, so once completed the overlay stays hidden
            // across restarts.
            if (this.HasBeenSeen)
                return;

            _locationName = locationName;

            this.IsVisible = true;
            _checkMarkSpacingFromBottom = UseStandardPositioning;

            // The window's decor root is used so the overlay covers the status bar, action bar and
            // list together; it must be set before ShowPage1 adds a view to it.
            _parent = _activity.Window.DecorView.RootView as ViewGroup;

            this.ShowPage1();
        }

        int ScreenHeight
        {
            get { return ScreenMetricsHelper.GetScreenSize(_activity).Y; }
        }

        int ActionBarHeight
        {
            get { return ScreenMetricsHelper.GetActionBarHeight(_activity); }
        }

        int StatusBarHeight
        {
            get { return ScreenMetricsHelper.GetStatusBarHeight(_activity); }
        }

        View Inflate(int layoutResource)
        {
            LayoutInflater layoutInflator = _activity.GetSystemService(Activity.LayoutInflaterService) as LayoutInflater;
            // Inflated with no root and not attached; each page is added to _parent explicitly
            // after it is set up.
            View view = layoutInflator.Inflate(layoutResource, null, false);
            return view;
        }

        /// <summary>
        /// Instructions for the first page
        /// </summary>
        void ShowPage1()
        {
            int bottomCardHeight = 0;
            _currentPage = this.SetupCurrentPage(Constants.InstructionalPostMessageTitle, Constants.InstructionalPostDetailMessage);

            var topCard = this.SetupTopCard();
            var bottomCard = this.SetupBottomCard();

            // If no child is found, bottomCardHeight stays 0, the card keeps its layout height,
            // and SetupCheckMark caches an offset of 0 that later pages reuse.
            var firstChildView = _listFeed.GetChildAt(_listFeed.FirstVisiblePosition + 1);
            if (firstChildView != null)
            {
                // Example: screen 1920, child 600, status bar 75, action bar 168, header 300 gives
                // 1920 - 600 - 75 - 168 - 300 = 777 pixels.
                bottomCardHeight = this.ScreenHeight - firstChildView.Height - this.StatusBarHeight - this.ActionBarHeight - _headerView.Height;

                // if the card height it's trying to use is too small, just make it the height of the action bar
                bottomCardHeight = System.Math.Max(bottomCardHeight, this.ActionBarHeight);
                bottomCard.LayoutParameters.Height = bottomCardHeight;
            }


            this.SetupTextMessage(topCard, Resource.Id.txtMessagePage1, Localized.GetLocaleItem(LStr.InstructionalOnePostYours));
            this.SetupTextMessage(bottomCard, Resource.Id.txtMessagePage2, null);

            // Only the check mark moves on to the next page; touches elsewhere on the page are
            // consumed.
            this.SetupCheckMark(bottomCard, bottomCardHeight, () => { this.ShowPage2(); });

            _currentPage.RequestLayout();

            _parent.AddView(_currentPage);
        }

        void ShowPage2()
        {
            _currentPage = this.SetupCurrentPage(Constants.InstructionalPostMessageTitle, Constants.InstructionalPostVoteMessage);

            var topCard = this.SetupTopCard();
            var bottomCard = this.SetupBottomCard();

            int votingHeight = ScreenMetricsHelper.ConvertDPToPixels(_activity, VotingHeightDP);
            // Same subtraction as page 1, but with the fixed voting height in place of a measured
            // list row.
            int bottomCardHeight = this.ScreenHeight - votingHeight - this.StatusBarHeight - this.ActionBarHeight - _headerView.Height;
            bottomCard.LayoutParameters.Height = System.Math.Max(bottomCardHeight, this.ActionBarHeight);

            this.SetupTextMessage(topCard, Resource.Id.txtMessagePage1, null);
            this.SetupTextMessage(bottomCard, Resource.Id.txtMessagePage2, Localized.GetLocaleItem(LStr.InstructionalTwoVote));
            this.SetupCheckMark(bottomCard, bottomCardHeight, () => { this.ShowPage3(); } );

            _currentPage.RequestLayout();

            _parent.AddView(_currentPage);

            // add an animation showing the user where the vote button will appear
            var firstChildView = _listFeed.GetChildAt(_listFeed.FirstVisiblePosition + 1);
            if (firstChildView != null)
            {
                var voteRocket = firstChildView.FindViewById<ImageView>(Resource.Id.upvoteImageView);
                if (voteRocket != null)
                {
                    Animation fadeInOut = AnimationUtils.LoadAnimation(_activity, Resource.Animation.alpha_flash);
                    // Eleven repeats give twelve plays in total, all on the list row's vote image
                    // underneath the overlay.
                    fadeInOut.RepeatCount = 11;

                    voteRocket.StartAnimation(fadeInOut);
                }
            }


        }

        void ShowPage3()
        {
            _currentPage = this.SetupCurrentPage(null, null);
            var topCard = this.SetupTopCard();
            topCard.Visibility = ViewStates.Gone;
            var bottomCard = this.SetupBottomCard(true);

            // to show the next step instruction , which is show the TELEPORT button
            int votingHeight = ScreenMetricsHelper.ConvertDPToPixels(_activity, VotingHeightDP);
            // Page 3 subtracts only the bars and header, with no list row, so its bottom card is
            // taller than on the earlier pages.
            int bottomCardHeight = this.ScreenHeight - this.StatusBarHeight - this.ActionBarHeight - (_headerView.Height);
            bottomCard.LayoutParameters.Height = System.Math.Max(bottomCardHeight, this.ActionBarHeight);

            // wire up the TELEPORT button            
            var layoutTeleport = bottomCard.FindViewById<ViewGroup>(Resource.Id.layTeleport);
            var imgTeleport = bottomCard.FindViewById<ImageView>(Resource.Id.imgTeleport);
            // The teleport path marks the onboarding seen and raises TeleportTapped but never
            // Completed, then removes the page.
            imgTeleport.Click += (object sender, EventArgs args) =>
            {
                this.SetCompletedValues();

                // teleport to the specified location
                this.OnTeleportTapped();
                this.DismissCurrentPage();
            };

            this.SetupTextMessage(topCard, Resource.Id.txtMessagePage1, null);
            this.SetupTextMessage(bottomCard, Resource.Id.txtMessagePage2, $"{Localized.GetLocaleItem(LStr.InstructionalThreeTravel)}{_locationName}!");

            // SetupCheckMark's handler removes the page before running this action, so Completed
            // fires with the overlay already gone.
            this.SetupCheckMark(bottomCard, bottomCardHeight, () =>
            {
                this.SetCompletedValues();
                this.OnCompleted();
            });

            _currentPage.RequestLayout();

            _parent.AddView(_currentPage);
        }

        void SetCompletedValues()
        {
            this.IsVisible = false;
            // Writes the preference at once, so closing the app right after still counts the
            // onboarding as seen.
            this.HasBeenSeen = true;
        }

        View SetupCurrentPage(string messageTitle, string messageBody)
        {
            View currentPage = this.Inflate(Resource.Layout.lay_instruct);

            currentPage.Touch += (object sender, View.TouchEventArgs args) =>
            {
                // Passing a null title disables the popup, as page 3 does; the event is consumed
                // either way so touches never reach the list below.
                if (args.Event.Action == MotionEventActions.Up && messageTitle != null)
                {
                    ErrorHelper.DisplayGenericAlertDialog(_activity, messageTitle, messageBody);
                }
                args.Handled = true;
            };

            return currentPage;
        }

        View SetupTopCard()
        {
            View topCard = _currentPage.FindViewById<View>(Resource.Id.layTopCard);
            // Height and top margin line the card up with the action bar and header, just below
            // the status bar.
            topCard.LayoutParameters.Height = this.ActionBarHeight + _headerView.Height;
            RelativeLayout.LayoutParams topCardParams = topCard.LayoutParameters as RelativeLayout.LayoutParams;
            topCardParams.SetMargins(0, this.StatusBarHeight, 0, 0);

            topCard.Touch += (object sender, View.TouchEventArgs args) =>
            {
                // Consumed so a touch on the card does not reach the page's handler, which would
                // pop up the message dialog.
                args.Handled = true;
            };

            return topCard;
        }

        View SetupBottomCard(bool showTeleport = false)
        {
            View bottomCard = _currentPage.FindViewById<View>(Resource.Id.layBottomCard);
            bottomCard.Touch += (object sender, View.TouchEventArgs args) =>
            {
                args.Handled = true;
            };

            // show/hide the TELEPORT button if necessary
            ViewGroup teleportImage = bottomCard.FindViewById<ViewGroup>(Resource.Id.layTeleport);
            // Only page 3 passes true; the earlier pages hide the teleport group.
            teleportImage.Visibility = showTeleport ? ViewStates.Visible : ViewStates.Gone;

            return bottomCard;
        }

        void SetupTextMessage(View layoutCard, int textId, string text)
        {
            // if no text is passed, don't show anything
            // otherwise, display the text
            TextView txtMessage = layoutCard.FindViewById<TextView>(textId);
            // A null text hides the view, which lets one layout serve pages that use only one of
            // the two cards.
            if (text == null)
            {
                txtMessage.Visibility = ViewStates.Gone;
            }
            else
            {
                txtMessage.Text = text;
                txtMessage.Visibility = ViewStates.Visible;
            }
        }

        void SetupCheckMark(View layoutBottomCard, int bottomCardHeight, Action actionAfterClick)
        {
            ImageView imgCheck = layoutBottomCard.FindViewById<ImageView>(Resource.Id.mainImage);

            // This is computed based on scaling factors, in DPs
            // In regular app, checkmark has 24dp padding from bottom to the center of the checkmark -- that scales pretty well
            // However, when the card height passed is compressed quite a bit, the image is very close to the very top, so we have to compute a value
            // that gives us some breathing room between the top of the screen and the checkmark.  We also have limits, because even though we want this
            // to preferentially line up with other screens, we don't want it to show up over the checkmark
            int spacingFromBottom = 0;
            // Example with action bar 168 px and a 28 dp check mark of 84 px: spacing starts at
            // 252. For a 300 px card, 252 + 84 > 300, so spacing becomes (300 - 84) / 2 = 108 and
            // is cached; a 1000 px card keeps 252 and caches nothing.
            if (_checkMarkSpacingFromBottom == UseStandardPositioning)
            {
                int checkMarkHeight = ScreenMetricsHelper.ConvertDPToPixels(_activity, CheckMarkHeightDP);
                spacingFromBottom = (int)(ActionBarHeight * 1.5);

                if (spacingFromBottom + checkMarkHeight > bottomCardHeight)
                {
                    spacingFromBottom = (System.Math.Max(bottomCardHeight - checkMarkHeight, 0)) / 2;
                    _checkMarkSpacingFromBottom = spacingFromBottom;
                }
            }
            else
            {
                spacingFromBottom = _checkMarkSpacingFromBottom;
            }

            RelativeLayout.LayoutParams checkMarkParams = imgCheck.LayoutParameters as RelativeLayout.LayoutParams;
            checkMarkParams.SetMargins(0, 0, 0, spacingFromBottom);

            imgCheck.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    // The page is removed before actionAfterClick runs because the next ShowPage
                    // replaces _currentPage; in the reverse order the new page would be removed
                    // instead.
                    this.DismissCurrentPage();

                    if (actionAfterClick != null)
                    {
                        actionAfterClick();
                    }
                }

                args.Handled = true;
            };
        }

        void DismissCurrentPage()
        {
            _parent.RemoveView(_currentPage);
            // Cleared so a stale page reference is not kept once the view is off screen.
            _currentPage = null;
        }

        bool HasBeenSeen
        {
            get
            {
                bool val = false;
                using (ISharedPreferences prefs = PreferenceManager.GetSharedPreferences(_activity))
                {
                    // Uses its own key, separate from the location prompt flag, and defaults to
                    // false on a fresh install.
                    val = prefs.GetBoolean("CoachingHasBeenSeenOnboarding", false);
                }
                return val;
            }
            set
            {
                using (ISharedPreferences prefs = PreferenceManager.GetSharedPreferences(_activity))
                {
                    PreferenceManager.PutSingleValue(prefs, "CoachingHasBeenSeenOnboarding", value);
                }
            }
        }
        #endregion
    }
}
