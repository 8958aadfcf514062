/*
 * Shows one post in full: author, time, location, distance, image, text, a static map preview,
 * vote and share controls, and a comment list with an entry box. The post arrives through the
 * static PostToDisplay, which OnCreate takes and clears; PopulateDisplay then fills the views. It
 * starts the image download, and it awaits the distance and the comments before setting votes, the
 * map marker and the share intent. The activity callbacks pass their lifecycle calls on to the
 * location helper and the MapView. Votes update the screen first and are rolled back if the server
 * call throws, while new comments are saved and the whole list is then reloaded.
 */
using System;
using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using System.Threading.Tasks;
using Galratec.Common;
using Formatting = Newtonsoft.Json.Formatting;
using Android.Views.InputMethods;
using Android.Text;
using Android.Gms.Common;

namespace Galratec.AndroidApp
{
	[Activity (Label = "Details", ScreenOrientation = ScreenOrientation.Portrait,
		Theme = "@style/Theme.Galratec", WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
	public class PostDetailActivity : Activity
	{
		/// <summary>
		/// Upper bound passed to the comment query, so at most this many comments from offset 0 are
		/// fetched, counted and listed.
		/// </summary>
		private const int MaxComments = 50;
		/// <summary>
		/// Scale applied to the summed row heights when ResizeListComments sizes the comment list.
		/// </summary>
		private const double ListCommentHeightFudgeFactor = 2;
		private static readonly Color CanUpvoteColor = Color.ParseColor("#9b9b9b");
		private static readonly Color HasUpvotedColor = Color.ParseColor("#27aa81");

		/// <summary>
		/// Hand-off slot set before this activity starts. OnCreate copies it into _post and clears
		/// it, so a later launch with nothing set finds null and PopulateDisplay closes the screen.
		/// </summary>
		public static IndexedPost PostToDisplay;
		private IndexedPost _post;
		private PostViewModel _postModel;
		protected MapView _mapView;
		protected GoogleMap _map;
		protected LocationClientHelper _locationHelper;
		ShareActionProvider _shareActionProvider;

		protected override void OnCreate (Bundle bundle)
		{
			try {
				base.OnCreate (bundle);

				Title = Localized.GetLocaleItem(Localized.LocalizedStrings.Details);

				_locationHelper = new LocationClientHelper (this);

				SetContentView (Resource.Layout.PostDetail);

				// Map setup must follow SetContentView, because it looks up the MapView in the
				// inflated layout. It must also come before PopulateDisplay, which places the
				// marker on _map.
				CreateAndInitializeMap (bundle);

				// Comment reads and writes in LoadComments and DoAddComment go through this view
				// model resolved from the service container.
				_postModel = ServiceContainer.Resolve<PostViewModel>();

				_post = PostToDisplay;
				PostToDisplay = null;

				PopulateDisplay ();
				
				FindViewById<ImageButton> (Resource.Id.buttonCreatePost).SetCreatePostClickHandler ();
				// Vote and share respond to touch events rather than clicks, and their handlers
				// act only on the finger-up action, so each tap triggers once.
				FindViewById<LinearLayout> (Resource.Id.layoutUpvote).Touch += DoVoteAndManageState;
				FindViewById<LinearLayout> (Resource.Id.layoutShare).Touch += OnShareTouch;
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException(this, "Error showing post", ex);
			}
		}

		/// <summary>
		/// Re-renders the _post already held; the extras of the new intent are not read here.
		/// </summary>
		protected override void OnNewIntent (Intent intent)
		{
			base.OnNewIntent (intent);

			PopulateDisplay ();
		}

		protected override void OnStart ()
		{
			try{
				base.OnStart ();
				
				// Connect here and Disconnect in OnStop keep the location client active only while
				// the screen is visible. The null check skips this when OnCreate failed before
				// creating the helper.
				if (_locationHelper != null)
					_locationHelper.Connect ();
			}
			catch(Exception ex){
				ErrorHelper.DisplayAndLogException(this, ex);
			}
			
		}

		protected override void OnResume ()
		{
			try{
				base.OnResume ();
				
				// MapView needs its host activity to forward lifecycle calls. OnResume, OnPause
				// and OnDestroy pass them on here, and OnCreate is forwarded in
				// CreateAndInitializeMap.
				if(_mapView != null)
					_mapView.OnResume();
			}
			catch(Exception ex){
				ErrorHelper.DisplayAndLogException(this, ex);
			}
		}

		protected override void OnPause ()
		{
			try{
				base.OnPause ();
				
				if(_mapView != null)
					_mapView.OnPause();
			}
			catch(Exception ex){
				ErrorHelper.DisplayAndLogException(this, ex);
			}
		}

		protected override void OnDestroy ()
		{
			try{
				base.OnDestroy ();
				
				if(_mapView!=null)
					_mapView.OnDestroy();
				
				if(_locationHelper!=null)
					_locationHelper.Dispose();
			}
			catch(Exception ex){
				ErrorHelper.DisplayAndLogException(this, ex);
			}
		}

		protected override void OnStop ()
		{
			try{
				// Disconnects before base.OnStop, mirroring the Connect that runs after
				// base.OnStart.
				if(_locationHelper!=null)
					_locationHelper.Disconnect();
					
				base.OnStop ();
			}
			catch(Exception ex){
				ErrorHelper.DisplayAndLogException(this, ex);
			}
		}

		private void CreateAndInitializeMap (Bundle savedInstanceState)
		{
			try {
				_mapView = FindViewById<MapView> (Resource.Id.map);
				_mapView.OnCreate (savedInstanceState);

				_map = _mapView.Map;

				// With every gesture and control off, the map is a fixed preview; a tap on the map
				// or its marker opens the full map through ShowMap instead.
				_map.UiSettings.MyLocationButtonEnabled = false;
				_map.UiSettings.ZoomControlsEnabled = false;
				_map.UiSettings.RotateGesturesEnabled = false;
				_map.UiSettings.ScrollGesturesEnabled = false;
				_map.UiSettings.TiltGesturesEnabled = false;
				_map.UiSettings.ZoomGesturesEnabled = false;
				_map.MyLocationEnabled = false;
				
				// These handlers read _post only when clicked, so _post being assigned after this
				// method in OnCreate is still in time.
				_map.MapClick+= (sender,args) => {
						_post.ShowMap (this);
					};
					
				_map.MarkerClick+= (sender,args) => {
						_post.ShowMap (this);
					};
					
				MapsInitializer.Initialize (this);
			} catch (Android.Gms.Common.GooglePlayServicesNotAvailableException ex) {
				ErrorHelper.DisplayAndLogException(this, "Error initializing map", ex);
			}
		}

		private async void PopulateDisplay ()
		{
			// With no post to show, the activity closes itself instead of rendering empty views.
			if (_post == null) {
				Finish ();
				return;
			}

			var posterName = FindViewById<TextView> (Resource.Id.textPosterName);
			var textPostDate = FindViewById<TextView> (Resource.Id.textPostDate);
			var textLocation = FindViewById<TextView> (Resource.Id.textLocation);
			var textDistance = FindViewById<TextView> (Resource.Id.textDistance);
			var avatar = FindViewById<CircularImageView>(Resource.Id.imageAvatar);
			var textPostText = FindViewById<TextView> (Resource.Id.textPostText);
			var layoutViewMap = FindViewById<LinearLayout> (Resource.Id.layoutViewMap);
			var layoutUpvote = FindViewById<LinearLayout>(Resource.Id.layoutUpvote);

			posterName.Text = _post.CreatedBy.Handle;
			textPostDate.Text = TimeFormatingExtensions.ToGalratecDisplayTime(_post.CreatedAt);
			textLocation.Text = _post.GetDisplayLocation ();
			textDistance.Text = string.Empty;
			textPostText.Text = _post.Text;
			avatar.DisplayUser (_post.CreatedBy);
						
			// DisplayImage is async void and is not awaited, so the download runs alongside the
			// rest of this method.
			DisplayImage ();
			
			SetupAddComment();

			// Distance is "--" when no current location is known.
			textDistance.Text = await _locationHelper.GetSpecDistanceFormattedAsync (_post);
		
			// The vote row, map marker and share intent are set only after both the distance and
			// comment awaits complete.
			await LoadComments();
			
			DisplayVoteValues(layoutUpvote, _post.HasVoted, _post.VoteCount);

			if (_post.GeoPoint != null) {
				_map.AddMarker(new MarkerOptions()
					.SetPosition( new LatLng(_post.GeoPoint.Lat, _post.GeoPoint.Lon))
					.InvokeIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_map_detail)));
				
				// Centres on the post's coordinates at zoom level 14. A post without a GeoPoint
				// gets no marker, and its view-map row gets no click handler.
				_map.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (new LatLng (_post.GeoPoint.Lat, _post.GeoPoint.Lon), 14));

				layoutViewMap.Click += (sender, args) => {
					_post.ShowMap (this);
				};
			}

			SetShareProviderIntent();

			// The viewing record is started without being awaited; the returned task is only kept
			// in a local.
			var viewingTask = new AmazonServicesHelper (_post.Id).IndexPostViewing ();
		}

		private void SetupAddComment ()
		{
			var avatar = FindViewById<CircularImageView>(Resource.Id.imageAvatar);
			var textAddComment = FindViewById<TextView>(Resource.Id.textAddComment);
			var textHint = FindViewById<TextView>(Resource.Id.textHint);
			var buttonAddComment = FindViewById<Button>(Resource.Id.buttonAddComment);
			var progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
			
			textHint.Text = Localized.GetLocaleItem(Localized.LocalizedStrings.AddCommentHint);

			textAddComment.Text = string.Empty;
			progressBar.Visibility = ViewStates.Invisible;
			
			avatar.DisplayCurrentUser();
			
			// Enter with non-blank text submits the comment and consumes the key. Any other key,
			// including Enter on blank text, passes through to the field.
			textAddComment.KeyPress += (sender, args) => {
				if (args.KeyCode == Keycode.Enter && !string.IsNullOrWhiteSpace(textAddComment.Text)) {
					this.DoAddComment();
					args.Handled = true;
				} else {
					args.Handled = false;
				}
			};
			
			textAddComment.TextChanged += (sender, args) => {
				// The hint is hidden once text appears or the field is tapped, and this code never
				// shows it again.
				if (textAddComment.Text.Length > 0)
					textHint.Visibility = ViewStates.Gone;
	
				// The add button is enabled only while the text contains a non-whitespace
				// character.
				var canPerform = !string.IsNullOrWhiteSpace(textAddComment.Text);
		
				EnableButton (buttonAddComment, canPerform);
			};
			
			textAddComment.Click += (sender, args) => {
				textHint.Visibility = ViewStates.Gone;
			};
			
			// Text wraps instead of scrolling sideways and can grow to 10 lines.
			textAddComment.SetHorizontallyScrolling (false);
			textAddComment.SetMaxLines (10);

			buttonAddComment.Click += (sender, args) => {
				this.DoAddComment();
			};	
		}

		private async Task LoadComments ()
		{
			try {
				var listComments = FindViewById<ListView> (Resource.Id.listComments);

				// Fetches from offset 0 up to MaxComments; the count displayed is the number of
				// comments returned.
				var comments = await _postModel.GetCommentsForPost (_post.Id, 0, MaxComments);
				
				DisplayCommentCount (comments.Count);
				
				// A new adapter replaces the old one on each call, which is how the reload in
				// DoAddComment brings the new comment into view.
				var adapter = new CommentAdapter (this, comments);

				listComments.Adapter = adapter;

				// An empty result leaves the list height unchanged.
				if (comments.Count > 0) {
					ResizeListComments (listComments, adapter);
				}
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException(this, "Error retrieving comments", ex);
			}
		}

		private void ResizeListComments (ListView listComments, CommentAdapter adapter)
		{
			var totalHeight = 0;

			for (var i = 0; i < adapter.Count; i++) {
				// Each row is built without a recycled view and measured with no size limit, which
				// gives its natural height.
				var view = adapter.GetView (i, null, listComments);
				view.Measure (View.MeasureSpec.MakeMeasureSpec (0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec (
					0, MeasureSpecMode.Unspecified));
				var height = view.MeasuredHeight;
				totalHeight += height;
				LogHelper.Debug (string.Format ("rowHeight:{0}  total:{1}", height, totalHeight));		
			}

			// Example: rows of 90 and 110 px sum to 200, and the factor of 2 gives a list 400 px
			// tall.
			listComments.LayoutParameters.Height = (int)(totalHeight * ListCommentHeightFudgeFactor);
			listComments.RequestLayout ();
		}

		private void DisplayCommentCount (int commentCount)
		{
			var textCommentCount = FindViewById<TextView>(Resource.Id.textCommentCount);
			
			// A count of 0 gives "0 comments", and 1 gives "1 comment".
			textCommentCount.Text = commentCount.ToString() + (commentCount == 1 ? " comment" : " comments");
		}
		
		/// <summary>
		/// Async void; a download failure is caught and logged here, and the spinner is hidden.
		/// </summary>
		private async void DisplayImage ()
		{
			if (_post.ImageUrl != null) {
				var imageView = FindViewById<ImageView> (Resource.Id.imagePost);
				var progressBar = FindViewById<ProgressBar> (Resource.Id.progressBarImageLoading);

				progressBar.Visibility = ViewStates.Visible;

				// Tapping the image only records an analytics event.
				imageView.Click+= (sender,args) => {
					Global.Instance.GATracker.SendEvent("uiaction", "Content", "DetailedImageClick");
				};

				byte[] byteImage = null;
				// A failed download leaves byteImage null, so the code falls through to hiding the
				// spinner.
				try {
					byteImage = await DownloadPostImage ();
				} catch (Exception ex) {
					ErrorHelper.LogException (ex);
				}

				if (byteImage != null) {
					var bitmapImage = await BitmapFactory.DecodeByteArrayAsync (byteImage,0,byteImage.Length);

					// The view is resized only when the bitmap decodes. A null decode result is
					// still set on the view, and the spinner is hidden in both cases.
					if (bitmapImage != null) {
						SetPostImageSize (imageView);
					}

					imageView.SetImageBitmap (bitmapImage);
					progressBar.Visibility = ViewStates.Gone;
				} else {
					progressBar.Visibility = ViewStates.Gone;
				}
			}
			else{
				// A post without an image URL hides the image view entirely.
				var imageView = FindViewById<ImageView>(Resource.Id.imagePost);
				imageView.Visibility = ViewStates.Gone;
			}
		}

		private Task<byte[]> DownloadPostImage ()
		{
			// Uses the shared HttpClient; a network or HTTP exception surfaces in the try block of
			// DisplayImage.
			return Global.HttpClient.GetByteArrayAsync(_post.ImageUrl);
		}

		private void SetPostImageSize (ImageView imageView)
		{
			// Width is the screen width minus a 20 dp margin, and height is three quarters of that
			// width. For example, a 1080 px screen with a 60 px margin gives 1020 by 765.
			var margin = ScreenMetricsHelper.ConvertDPToPixels (imageView.Context, 20);
			var screenSize = ScreenMetricsHelper.GetScreenSize (imageView.Context as Activity);
			var width = screenSize.X - margin;
			var height = (int)(width * 0.75f);
			
			imageView.LayoutParameters.Width = width;
			imageView.LayoutParameters.Height = height;
			imageView.RequestLayout ();
		}

		private void SetShareProviderIntent ()
		{
			// Returns without effect unless both a share provider and a post are present.
			if (_shareActionProvider == null || _post == null) {
				return;
			}

			var shareIntent = new Intent (Intent.ActionSend);
			shareIntent.SetType ("text/plain");

			var webPageUrl = _post.GetGalratecWebPageUrl ();
			Toast.MakeText(this, webPageUrl, ToastLength.Long).Show();

			shareIntent.PutExtra (Intent.ExtraText, webPageUrl);

			_shareActionProvider.SetShareIntent(shareIntent);
		}

		private void OnShareTouch (object sender, View.TouchEventArgs args)
		{
			switch (args.Event.Action) {
			// Only the finger-up action triggers sharing; down and move events are ignored.
			case MotionEventActions.Up:
				DoShare ();
				break;
			
			}
		}

		async void DoVoteAndManageState (object sender, View.TouchEventArgs args)
		{
			switch (args.Event.Action) {
	
			case MotionEventActions.Up:
				{
					// A vote on the user's own post is refused with a message before any state is
					// captured.
					if (_post.IsCurrentUserPoster ()) {
						ErrorHelper.DisplayCantVoteOwnPost (this);
						return;
					}

					LinearLayout layoutUpvote = null;
					var voteApplied = false;
					var canUpvoteInitial = false;
					var voteCountInitial = 0;

					try {

						layoutUpvote = sender as LinearLayout;

						// The current vote flag and count are saved so the display can be restored
						// if the server call throws.
						canUpvoteInitial = _post.HasVoted;
						voteCountInitial = _post.VoteCount;

						if (_post.HasVoted) {
							Global.Instance.GATracker.SendEvent ("uiaction", "Content", "UnVote");

							// The screen changes before the await. Voted with 5 shows as not voted
							// with 4, and not voted with 5 shows as voted with 6.
							DisplayVoteValues (layoutUpvote, !_post.HasVoted, _post.VoteCount - 1);
							await _post.UnvoteIfNecessary ();

						} else {
							Global.Instance.GATracker.SendEvent ("uiaction", "Content", "Vote");

							DisplayVoteValues (layoutUpvote, !_post.HasVoted, _post.VoteCount + 1);
							await _post.UpvoteIfNecessary ();

						}

						voteApplied = true;
					} catch (Exception ex) {
						ErrorHelper.DisplayAndLogException(layoutUpvote.Context, "Error applying vote change", ex);
					}
	
					// Any exception above leaves voteApplied false, so the saved state is drawn
					// again.
					if (!voteApplied)
						DisplayVoteValues (layoutUpvote, canUpvoteInitial, voteCountInitial);
	
					break;
				}
			}
		}

		private void DisplayVoteValues (LinearLayout layoutUpvote, bool hasVoted, int voteCount)
		{
			var imageUpvote = layoutUpvote.FindViewById<ImageView> (Resource.Id.imageVote);
			var textView = layoutUpvote.FindViewById<TextView> (Resource.Id.textVoteCount);

			// Counts other than 1 get a plural suffix; 1 uses the singular word.
			textView.Text = voteCount.ToString() + (voteCount != 1 ? string.Format (" {0}s",Localized.GetLocaleItem(Localized.LocalizedStrings.Vote)) : " " + Localized.GetLocaleItem(Localized.LocalizedStrings.Vote));

			// The icon and text colour switch between the has-voted pair and the can-vote pair.
			if (hasVoted) {
				imageUpvote.SetImageResource (Resource.Drawable.upvote_has_voted);
				textView.SetTextColor (HasUpvotedColor);
			} else {
				imageUpvote.SetImageResource (Resource.Drawable.upvote_can_vote);
				textView.SetTextColor (CanUpvoteColor);
			}
		}

		private void DoShare ()
		{
			Global.Instance.GATracker.SendEvent ("uiaction", "Content", "DetailedShare");

			var shareIntent = new Intent (Intent.ActionSend);
			shareIntent.SetType ("text/plain");

			var webPageUrl = _post.GetGalratecWebPageUrl ();
			// Blank post text falls back to "The post at " plus the display location, and the URL
			// follows on its own line.
			var messageText = string.IsNullOrWhiteSpace (_post.Text) ? "The post at " + _post.GetDisplayLocation () : _post.Text;

			shareIntent.PutExtra (Intent.ExtraText, messageText + "\n" + webPageUrl);

			// A chooser lets the user pick the receiving app each time.
			var chooserIntent = Intent.CreateChooser(shareIntent, "Share this post with...");
			this.StartActivity(chooserIntent);
		}

		async void DoAddComment ()
		{
			try {
				var textAddComment = FindViewById<TextView> (Resource.Id.textAddComment);
				var textHint = FindViewById<TextView> (Resource.Id.textHint);
				var buttonAddComment = FindViewById<Button> (Resource.Id.buttonAddComment);
				var progressBar = FindViewById<ProgressBar> (Resource.Id.progressBar);

				var buttonText = buttonAddComment.Text;
				buttonAddComment.Text = Localized.GetLocaleItem(Localized.LocalizedStrings.Saving);
				// The text is captured before the field is cleared. Clearing fires TextChanged,
				// which keeps the button disabled until new text is typed.
				var commentToSave = textAddComment.Text;
				progressBar.Visibility = ViewStates.Visible;
				textAddComment.Text = string.Empty;

				EnableButton (buttonAddComment, false);

				var inputMethodManager = InputMethodManager.FromContext (this);
				// Hides the soft keyboard so the reloaded list is visible.
				inputMethodManager.HideSoftInputFromWindow(textAddComment.WindowToken, HideSoftInputFlags.None);

				var comment = new Comment ();
				comment.CreatedBy = UserViewModel.Current.User;
				comment.Text = commentToSave;

				// Saves the comment, then reloads the whole list so the new comment and the
				// updated count both appear.
				await _postModel.AddComment (comment, _post.Id);
				await LoadComments ();

				// The spinner and the original button label are restored only after both awaits
				// succeed.
				progressBar.Visibility = ViewStates.Invisible;
				buttonAddComment.Text = buttonText;
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException(this, "Error saving comment", ex);
			}
		}

		private void EnableButton (Button button, bool enabled)
		{
			// Sets both flags so the button neither appears active nor accepts clicks.
			button.Enabled = enabled;
			button.Clickable = enabled;
		}
		
	}
}
