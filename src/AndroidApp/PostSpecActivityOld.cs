/*
 * Android screen for completing a spec: the user writes a short note and takes a photo, then posts
 * them as a Submittal, with optional sharing to Facebook and Twitter. OnCreate takes the spec from
 * the shared SpecViewModel, or refetches it by the object ID saved in the bundle, then wires the
 * controls and fills in the header. The camera result comes back through OnActivityResult, which
 * sets the photo path and the scaled JPEG bytes. The post button is enabled only when both note
 * text and a photo path exist. After a successful post, DoPost validates, saves and shares the
 * submittal, then returns Result.Ok with an ACTION_COMPLETE intent and finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Provider;
using System.IO;
using Parse;
using Xamarin.Media;
using Android.Graphics;
using Android.Text;
using System.Diagnostics;

using Xamarin.Auth;
using LinqToTwitter;
using Galratec.Core.ViewModels;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using System.ComponentModel.DataAnnotations;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Help balloon visibility lives in fields, is carried across recreation through the bundle,
	/// and is switched off for good once the coaching preference is true.
	/// </summary>
	[Activity (Label = "Post Spec", Theme="@style/Theme.Galratec", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class PostSpecActivityOld : Activity
	{
		/// <summary>
		/// Bundle keys used only by OnSaveInstanceState and OnCreate; the names must match on both
		/// sides.
		/// </summary>
		private const string CompletionHelpBalloonVisibleField = "_completionHelpBalloonVisible";
		private const string TakeAPictureHelpBalloonVisibleField = "_takeAPictureHelpBalloonVisible";

		private const string SpecObjectIdField = "_specObjectId";

		private const string TextCompletionHint = "What&apos;s happening here?";

		private Spec _spec;
		/// <summary>
		/// Non-null only after a camera photo passed IsFileLocked. It is one of the two conditions
		/// for enabling the post button, and its file name names the uploaded ParseFile.
		/// </summary>
		private string _photoPathname;
		private ImageButton _buttonPost;
		private TextView _textCompletion;
		/// <summary>
		/// Scaled JPEG built when the photo is displayed and uploaded as the submittal image;
		/// cleared together with _photoPathname on delete.
		/// </summary>
		private byte[] _jpegBytes;
		/// <summary>
		/// Both start true so the balloons can appear on first use; a restored bundle overrides
		/// them, and a missing key reads as false.
		/// </summary>
		private bool _completionHelpBalloonVisible = true;
		private bool _takeAPictureHelpBalloonVisible = true;

		public PostSpecActivityOld ()
		{
		}

		/// <summary>
		/// The caller gets Result.Ok under requestCode only after a successful post; a back press
		/// gives no result intent.
		/// </summary>
		public static void ShowForResult(Activity activity, int requestCode)
		{
			activity.StartActivityForResult(typeof(PostSpecActivityOld), requestCode);		
		}

		/// <summary>
		/// Because this is async void, the lifecycle continues at the first await. OnResume can
		/// then run before the spec fetch finishes and before the handlers below are wired. A fetch
		/// failure still lands in this catch because the await is inside the try.
		/// </summary>
		protected async override void OnCreate (Bundle bundle)
		{
			try
			{
				base.OnCreate (bundle);

				SetContentView (Resource.Layout.PostSpec);

				// On a fresh launch (bundle null) there is no fallback fetch, so _spec can stay
				// null. PopulateDisplay then leaves the header empty.
				var viewModel = ServiceContainer.Resolve<SpecViewModel>();
				_spec = viewModel.Spec;

				if (bundle != null) 
				{
					_completionHelpBalloonVisible = bundle.GetBoolean(CompletionHelpBalloonVisibleField, false);
					_takeAPictureHelpBalloonVisible = bundle.GetBoolean(TakeAPictureHelpBalloonVisibleField, false);
					//If no instance of the spec is resolved, fetch it from Parse
					if (_spec == null)
					{
						var objectId = bundle.GetString(SpecObjectIdField);
						_spec = await viewModel.GetAsync(objectId);

						//Make this the current Instance of the spec	
						viewModel.Spec = _spec;
					}
				}

				// Must run before anything calls SetPostButtonState, because it assigns
				// _textCompletion and _buttonPost, which that method dereferences.
				SetupEventHandlingAndInitialState ();
				PopulateDisplay ();
			}
			catch (Exception exc) 
			{
				ErrorHelper.DisplayAndLogException(this, exc);
			}
		}

		/// <summary>
		/// Only the two balloon flags and the spec ID are written here; the note text and the photo
		/// are not part of this bundle.
		/// </summary>
		protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);

			outState.PutBoolean (CompletionHelpBalloonVisibleField, _completionHelpBalloonVisible);
			outState.PutBoolean (TakeAPictureHelpBalloonVisibleField, _takeAPictureHelpBalloonVisible);

			// A spec not loaded yet, or with no ObjectId, is not written, and OnCreate then reads a null ID.
			if (_spec != null && _spec.ObjectId != null)
			{
				outState.PutString(SpecObjectIdField, _spec.ObjectId);
			}
		}
		
		/// <summary>
		/// Shows the spec title in the text view and its address as the action bar subtitle, then
		/// loads the requester's and the current user's avatars.
		/// </summary>
		private void PopulateDisplay()
		{
			if (_spec == null)
				return;

			var specAddress = FindViewById<TextView>(Resource.Id.textSpecAddress);
			specAddress.Text = _spec.Title;
			ActionBar.Subtitle = _spec.Address;

			var photoRequest = FindViewById<CircularImageView>(Resource.Id.photoSpecRequestor);
			var photoCompletor = FindViewById<CircularImageView>(Resource.Id.photoCompletor);
			photoRequest.DisplayRequestingUser(_spec);
			photoCompletor.DisplayCurrentUser();
		}
		
		private void SetupEventHandlingAndInitialState()
		{
			_textCompletion = FindViewById<EditText>(Resource.Id.textCompletion);
			_buttonPost = FindViewById<ImageButton>(Resource.Id.buttonPostSpecCompletion);
			var buttonTakePhoto = FindViewById<Button>(Resource.Id.buttonTakePhotoSpecCompletion);
			var buttonFacebook = FindViewById<ImageButton>(Resource.Id.buttonFacebook);
			var buttonTwitter = FindViewById<ImageButton>(Resource.Id.buttonTwitter);
			var textCharactersLeft = FindViewById<TextView>(Resource.Id.textCharactersLeft);

			// The counter shows the maximum minus the typed length; for example, a maximum of 140
			// with 25 characters typed shows 115.
			var  completionTextMaxLength = Resources.GetInteger(Resource.Integer.PostSpec_CompletionTextMaxLength);

			var buttonViewPhoto = FindViewById<ImageView>(Resource.Id.imagePreview);
			var buttonDeletePhoto = FindViewById<ImageView>(Resource.Id.buttonDeletePhoto);

			_textCompletion.SetHorizontallyScrolling (false);
			_textCompletion.SetLines (3);
			// The flag check hides the balloon only once, so the fade animation does not replay on
			// later taps.
			_textCompletion.Click += (sender, args) =>
			{
				if (_completionHelpBalloonVisible)
				{
					HideHelpBalloon (Resource.Id.imageCompletionHelpBalloon);
				}
			};
			
			buttonTakePhoto.Click += (sender, args) =>
			{
				ShowCamera();
			};

			buttonDeletePhoto.Click += (sender, args) =>
			{
				DeleteCompletionPhoto();
			};

			buttonFacebook.Click += (sender, e) =>
			{
				ToggleSharing(buttonFacebook, "FacebookAutoShare", false, Resource.Drawable.facebook_on, Resource.Drawable.facebook_off);
			};

			buttonTwitter.Click += (sender, e) =>
			{
				ToggleSharing(buttonTwitter, "TwitterAutoShare", false, Resource.Drawable.twitter_on, Resource.Drawable.twitter_off);
			};

			_buttonPost.Click += (sender, args) =>
			{
				DoPost();
			};

			//Characters remaining
			_textCompletion.TextChanged += (sender, args) => {
				// Uses the length of the new text from the event, because the field's Text may not
				// reflect it yet.
				var currentLength = args.Text.Count();
				textCharactersLeft.Text = (completionTextMaxLength - currentLength).ToString();

				//Enable Post Button
				SetPostButtonState(currentLength);
			};

			//Html.FromHtml() required to render the &apos; correctly (the apostrophe)
			_textCompletion.HintFormatted = Html.FromHtml (TextCompletionHint);

			//Hide photo preview UI until a photo is taken
			buttonViewPhoto.Visibility = ViewStates.Gone;
			buttonDeletePhoto.Visibility = ViewStates.Gone;

			//Set initial state of post button
			SetPostButtonState(-1);	//No completion text provided yet

			// The share icons start from the saved auto-share preferences, with false (off) as the
			// default.
			using (var prefs = PreferenceManager.GetSharedPreferences(this))
			{
				var facebookEnabled = prefs.GetBoolean("FacebookAutoShare", false);
				var twitterEnabled = prefs.GetBoolean("TwitterAutoShare", false);
				buttonFacebook.SetImageResource(facebookEnabled ? Resource.Drawable.facebook_on : Resource.Drawable.facebook_off);
				buttonTwitter.SetImageResource(twitterEnabled ? Resource.Drawable.twitter_on : Resource.Drawable.twitter_off);
			}
		}

		/// <summary>
		/// Runs on every resume, so the coaching preference is rechecked each time the screen
		/// returns.
		/// </summary>
		protected override void OnResume()
		{
			try
			{
				base.OnResume();
				SetupCoaching();
			}
			catch (Exception exc) 
			{
				ErrorHelper.DisplayAndLogException(this, exc);
			}
		}
		
		/// <summary>
		/// The camera result is routed back by RequestCode.TakePhoto to HandleTakePhotoUIRequest.
		/// The tick count in the name gives each photo its own file in the Submittals directory.
		/// </summary>
		public void ShowCamera()
		{
			if (_takeAPictureHelpBalloonVisible)
			{
				HideHelpBalloon(Resource.Id.imageTakePhotoHelpBalloon);
			}

			var picker = new MediaPicker (this);
			StoreCameraMediaOptions options = new StoreCameraMediaOptions {Name = "Photo_" + DateTime.Now.Ticks.ToString() + ".jpg", Directory = "Submittals"};
			try
			{
				var intent = picker.GetTakePhotoUI(options);
				this.StartActivityForResult(intent, RequestCode.TakePhoto);
			}
			catch (Exception exc) 
			{
				ErrorHelper.DisplayAndLogException(this, exc, "Taking Photo");
			}
		}
	
		/// <summary>
		/// The fade starts, but Gone is set at once, so the view is hidden right away. Clearing the
		/// matching flag keeps SetupCoaching and the saved state from showing it again.
		/// </summary>
		private void HideHelpBalloon(int balloonResourceId)
		{
			var balloon = FindViewById<ImageView>(balloonResourceId);
			var animation = AnimationUtils.LoadAnimation(this, Resource.Animation.animation_fade_out);
			balloon.StartAnimation(animation);
			balloon.Visibility = ViewStates.Gone;

			switch (balloonResourceId)
			{
				case Resource.Id.imageTakePhotoHelpBalloon:
				{
					_takeAPictureHelpBalloonVisible = false;	
					break;
				}

				case Resource.Id.imageCompletionHelpBalloon:
				{
					_completionHelpBalloonVisible = false;
					break;
				}


			}
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			// FacebookPost sees every result first; the request code is dispatched here only when
			// it reports the result as not handled.
			var Handled = FacebookPost.OnActivityResult (this, requestCode, resultCode, data);

			if (Handled)
			{
			}
			else switch (requestCode) 
			{
				case RequestCode.TakePhoto:
					HandleTakePhotoUIRequest(resultCode, data);
					break;
				default:
					Console.WriteLine("<{0}.OnActivityResult> Unexpected Request Code:{1}", GetType().Name, requestCode);
					break;
			}
		}

		//Photo taken with camera
		private async void HandleTakePhotoUIRequest(Result resultCode, Intent data)
		{
			//Canceled
			if (resultCode == Result.Canceled)
				//nothing selected to submit
				return;

			// Any result other than Canceled is treated as a photo, and data is then expected to
			// carry the media file extra.
			try
			{
				var mediaFile = await data.GetMediaFileExtraAsync(this);
				var photoPathname = mediaFile.Path;

				// If the file cannot be opened, the photo is ignored and the screen state stays as
				// it was; the cause is logged in IsFileLocked.
				if (!IsFileLocked(photoPathname))
				{
					// Set before SetPostButtonState so the button can enable. A scaling failure
					// thrown by DisplayAndLoadCompletionPhoto is caught below.
					_photoPathname = photoPathname;	//Passed to AsyncTask to post photo (scaled)
					SetPostButtonState();
					DisplayAndLoadCompletionPhoto (_photoPathname);
				}
			}
			catch (Exception exc) 
			{
				ErrorHelper.DisplayAndLogException(this, exc);
			}
		}

		/// <summary>
		/// Returns true for any exception from File.Open, including a missing file or denied
		/// access, not just a held lock; each case is logged.
		/// </summary>
		public bool IsFileLocked (string filePath)
		{
			var bolResult = false;

			try
			{
				//FileAccess.Read or Write can't be used because file is legitimately locked for 'Write' as the camera retained the lock while taking the picture

				var fileStream = File.Open (filePath, FileMode.Open);
				fileStream.Close ();

			}
			catch (Exception exc) 
			{
				//The file IS locked
				ErrorHelper.LogException (exc, "Checking photo file for submission");
				bolResult = true;
			}
			return bolResult;
		}

		/// <summary>
		/// Shows the preview UI first, then loads the bitmap, displays it, and converts it to
		/// scaled JPEG bytes for upload. A null conversion throws to the caller's catch.
		/// </summary>
		private void DisplayAndLoadCompletionPhoto(string photoPathname)
		{
			SetCompletionPhotoDisplayState(true);	//Shows the photo and the delete button
			var photoPreview = FindViewById<ImageView>(Resource.Id.imagePreview);

			using (var photo = BitmapFactoryHelper2.LoadPhoto(this, photoPathname))
			{
				photoPreview.SetImageBitmap(photo);

				_jpegBytes = BitmapFactoryHelper2.ConvertToScaledJPEG(photo);
				if (_jpegBytes == null)
				{
					throw new Exception("Failed to scale photo");
				}
			}
		}

		/// <summary>
		/// Returns the screen to its no-photo state. Clearing the path disables the post button
		/// even when note text is present.
		/// </summary>
		private void DeleteCompletionPhoto()
		{
			SetCompletionPhotoDisplayState(false);
			var photoPreview = FindViewById<ImageView>(Resource.Id.imagePreview);
			photoPreview.SetImageDrawable(null);
			_jpegBytes = null;
			_photoPathname = null;
			SetPostButtonState();
		}

		/// <summary>
		/// The take-photo button and the preview with its delete button are mutually exclusive;
		/// exactly one group is visible.
		/// </summary>
		private void SetCompletionPhotoDisplayState(bool isPhotoVisible)
		{
			var buttonTakePhoto = FindViewById<Button>(Resource.Id.buttonTakePhotoSpecCompletion);
			var photoPreview = FindViewById<ImageView>(Resource.Id.imagePreview);
			var buttonDeletePhoto = FindViewById<ImageView>(Resource.Id.buttonDeletePhoto);

			if (isPhotoVisible)
			{
				buttonTakePhoto.Visibility = ViewStates.Gone;
				photoPreview.Visibility = ViewStates.Visible;
				buttonDeletePhoto.Visibility = ViewStates.Visible;
			}
			else
			{
				buttonTakePhoto.Visibility = ViewStates.Visible;
				photoPreview.Visibility = ViewStates.Gone;
				buttonDeletePhoto.Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// Flips the stored preference for the given key. Turning sharing off always succeeds.
		/// Turning it on succeeds only when the account was already authorized at the start of the
		/// call: a click that has to run the authorization flow leaves both the icon and the
		/// preference unchanged, so a later click is needed.
		/// </summary>
		private async void ToggleSharing(ImageButton button, string preferenceKey, bool defaultValue, int activeImageResourceId, int inactiveImageResourceId)
		{
			var prefs = PreferenceManager.GetSharedPreferences(this);
			var currentState = prefs.GetBoolean(preferenceKey, defaultValue);
			//We need to invert state
			var newState = !currentState;
			var isAuthorized = false;
			
			//Authorize with FB or Twitter if enabling and not already authorized
			if (newState)
			{
				// Any key other than "TwitterAutoShare" is treated as Facebook.
				if (string.Equals(preferenceKey, "TwitterAutoShare"))
				{
					isAuthorized = (TwitterHelper.GetAccount(this) != null);
				}
				else
				{
					isAuthorized = FacebookPost.IsPermissionGranted;
				}

				try
				{
					if (!isAuthorized)
					{
						if (string.Equals(preferenceKey, "TwitterAutoShare"))
						{
							var authObtained = await TwitterHelper.Authenticate(this);

							// Rechecks the Twitter account after the login attempt and forces the
							// option off if none was obtained; the authentication result itself is
							// not used.
							DisableShareOptionIfNotAuth(button, preferenceKey, inactiveImageResourceId);
						}
						else
						{
							await FacebookPost.Authorize(this);
						}
					}
				}
				catch (Exception exc) 
				{
					// Authorization failures only reach the console; the preference and the icon
					// stay as they were.
					Console.WriteLine(exc.Message);
				}
			}
			else
			{
				isAuthorized = false;
			}

			// Deliberately empty: enabling without prior authorization changes nothing here.
			if (newState == true && !isAuthorized)
			{
			}
			else
			{
				//Change button state
				button.SetImageResource(newState ? activeImageResourceId : inactiveImageResourceId);

				//Change preference state
				PreferenceManager.PutSingleValue(prefs, preferenceKey, newState);
			}
		}
				
		/// <summary>
		/// Forces the share option off, both the icon and the preference, when the service still
		/// reports no authorization; otherwise does nothing.
		/// </summary>
		private void DisableShareOptionIfNotAuth(ImageButton button, string preferenceKey, int inactiveImageResourceId)
		{
			bool isAuthorized = false;
			if (string.Equals(preferenceKey, "TwitterAutoShare"))
			{
				isAuthorized = (TwitterHelper.GetAccount(this) != null);
			}
			else
			{
				isAuthorized = FacebookPost.IsPermissionGranted;
			}
			if (!isAuthorized)
			{
				//Change button state
				button.SetImageResource(inactiveImageResourceId);

				//Change preference state
				using (var prefs = PreferenceManager.GetSharedPreferences(this))
				{
					PreferenceManager.PutSingleValue(prefs, preferenceKey, false);
				}
			}
		}

		/// <summary>
		/// Sets the Facebook auto-share flag directly through an editor, without the authorization
		/// step that ToggleSharing performs.
		/// </summary>
		private void TestForceFacebookEnabled()
		{
			using (var prefs = PreferenceManager.GetSharedPreferences (this))
			using (var editor = prefs.Edit())
			{
				editor.PutBoolean ("FacebookAutoShare", true);
				editor.Commit ();
			}
		}

		/// <summary>
		/// Authorizes with Facebook if needed, then posts fixed sample text with a link.
		/// </summary>
		private async void TestSend()
		{
			try
			{
				if (!FacebookPost.IsPermissionGranted)
					await FacebookPost.Authorize(this);
				await FacebookPost.Post(this, "Text to send", "http://www.sample-site.example");
			}
			catch (Exception exc) 
			{
				ErrorHelper.DisplayAndLogException(this, exc);
			}
		}

		/// <summary>
		/// Tweets fixed text with today's date, but only when a Twitter account is already stored.
		/// </summary>
		private async void TestTweet()
		{
			try
			{
				if (TwitterHelper.GetAccount(this) != null)
				{
					await TwitterHelper.Tweet(this, "This is my test tweet - " + DateTime.Now.ToLongDateString());
				}
			}
			catch (Exception exc) 
			{
				ErrorHelper.DisplayAndLogException(this, exc);
			}
		}

		/// <summary>
		/// Builds and validates the submittal, shows a progress dialog, saves, shares, and
		/// finishes. Validation errors return early with only a toast, and the screen stays open.
		/// </summary>
		private async void DoPost()
		{
			ProgressDialog progDialog = null;
			try
			{
				var submittal = CreateAndPopulateSubmittal();
				
				// The view model validates the submittal; only the first message is shown.
				var viewModel = ServiceContainer.Resolve<SubmittalViewModel>();
				viewModel.Submittal = submittal;
				var results = viewModel.Validate();
				if (results.Any())
				{
					Toast.MakeText(this, results[0].ErrorMessage, ToastLength.Long).Show ();
					return;
				}

				//Display a loading dialog and disable this option menu item
				progDialog = ProgressDialog.Show(this, "", "Posting...", true);

				//Enable text updates if connected to twitter
				TwitterHelper.SendSpecUpdate = submittal.Spec.Status == "Bid";


				// SendSpecUpdate is set just before the save and is true only when the spec's
				// Status is "Bid". The save goes through the view model holding this submittal.
				await viewModel.SaveNewSubmittal();

				var prefs = PreferenceManager.GetSharedPreferences(this);
				var facebookAutoShare = prefs.GetBoolean("FacebookAutoShare", false);
				if (facebookAutoShare)
				{
					// The link uses the submittal's ObjectId, which is available only after the
					// save above. The Facebook post is not awaited, so its outcome does not hold
					// up finishing.
					var status = _spec.Title + " (" + _spec.Address + ") " + submittal.Notes + Environment.NewLine + ServerInfo.HostUrl + "/s/" + submittal.ObjectId;
					FacebookPost.Post(this, status, null);
				}

				var twitterAutoShare = prefs.GetBoolean("TwitterAutoShare", false);
				var account = TwitterHelper.GetAccount(this);
				// Tweeting needs both the preference and a stored account. A failed tweet is only
				// logged, and the post still counts as done.
				if (twitterAutoShare && account != null)
				{
					var status = _spec.Title + " (" + _spec.Address + "). " + submittal.Notes + 
						" " + ServerInfo.HostUrl + "/s/" + submittal.ObjectId;
					try
					{
						await TwitterHelper.Tweet(this, status);
					}
					catch (Exception ex)
					{
						ErrorHelper.LogException(ex);
					}
				}

				//Discard progress dialog after updating list
				progDialog.Dismiss();

				// The screen finishes only after the save and any awaited tweet complete. If an
				// exception occurs before this point, the dialog is dismissed below.
				SetupActionCompleteReturnInfoAndExit();
			}
			catch (Exception exc) 
			{
				// progDialog is still null when the failure happens before the dialog is shown.
				if (progDialog != null)
				{
					progDialog.Dismiss();
				}
				ErrorHelper.DisplayAndLogException(this, exc);
			}
		}

		/// <summary>
		/// Combines the current user, the spec, the note text and the scaled JPEG into a new
		/// submittal. Path.GetFileName supplies the upload's file name from the camera path.
		/// </summary>
		private Submittal CreateAndPopulateSubmittal()
		{
			var submittal = new Submittal();	
			submittal.SetDefaults();
			submittal.CreatedBy = UserViewModel.Current.User;
			submittal.Spec = _spec;
			submittal.Notes = _textCompletion != null ? _textCompletion.Text : "Error accessing completion text";

			var filename = Path.GetFileName(_photoPathname);
			submittal.Image = new ParseFile(filename, _jpegBytes);

			return submittal;
		}
		
		/// <summary>
		/// Sets Result.Ok with an ACTION_COMPLETE intent and closes the screen; the caller picks
		/// this up in its OnActivityResult.
		/// </summary>
		private void SetupActionCompleteReturnInfoAndExit()
		{
			// Create an Intent that is returned to an Activity that finished *and has no other activities behind it on the stack*
			var resultIntent = new Intent ("ACTION_COMPLETE");

			// Success, set the intent
			const Result resultCode = Result.Ok;
			SetResult(resultCode, resultIntent);

			Finish ();

		}

		/// <summary>
		/// For example, 12 characters with no photo gives false, and so does 0 characters with a
		/// photo. Only text and a photo together give true.
		/// </summary>
		private void SetPostButtonState(int completionTextLength = -1)
		{
			var length = completionTextLength != -1 ? completionTextLength : _textCompletion.Text.Length;

			//Both completion text and a photo are required
			var state = (length > 0) && (_photoPathname != null);

			//Update state and image
			_buttonPost.SetEnabledAndClickable(state);
			_buttonPost.SetImageResource(state ? Resource.Drawable.btn_action_envelope_active : Resource.Drawable.btn_action_envelope_inactive);
		}

		/// <summary>
		/// Only makes balloons visible; it never hides one. Once the seen preference is true, both
		/// flags are cleared and neither balloon appears again.
		/// </summary>
		private void SetupCoaching()
		{
			using (var prefs = PreferenceManager.GetSharedPreferences(this))
			{
				var hasBeenSeen = prefs.GetBoolean("CoachingHasBeenSeen_PostSpec", false);

				if (hasBeenSeen)
				{
					//Don't show any help balloons
					_completionHelpBalloonVisible = false;
					_takeAPictureHelpBalloonVisible = false;
				}

				var completionHelpBalloon = FindViewById<ImageView>(Resource.Id.imageCompletionHelpBalloon);
				var takePhotoHelpBalloon = FindViewById<ImageView>(Resource.Id.imageTakePhotoHelpBalloon);
				if (completionHelpBalloon != null && _completionHelpBalloonVisible)
				{
					completionHelpBalloon.Visibility = ViewStates.Visible;
				}

				if (takePhotoHelpBalloon != null && _takeAPictureHelpBalloonVisible)
				{
					takePhotoHelpBalloon.Visibility = ViewStates.Visible;
				}
			}
		}

		/// <summary>
		/// Stores the seen flag, after which SetupCoaching suppresses both balloons on every later
		/// resume.
		/// </summary>
		private void SetCoachingToNotDisplay()
		{
			using (var prefs = PreferenceManager.GetSharedPreferences(this))
			{
				PreferenceManager.PutSingleValue(prefs, "CoachingHasBeenSeen_PostSpec", true);
			}
		}
	}
}
