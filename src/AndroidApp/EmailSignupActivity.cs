/*
 * Creates a new account from an email and password, then hands off to a profile screen. Users who
 * already have an account go to the email login screen instead. Both child screens are started for
 * a result, and OnActivityResult routes their replies by request code, so this activity can pass
 * Result.Ok back to its own caller and close. Click handlers are attached in OnCreate and detached
 * in the overridden Finish, which Back and both result handlers call.
 */
using System;

using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Views.InputMethods;

using Galratec.Common;
using Galratec.Core.Models;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	[Activity (Label = "EmailSignupActivity")]			
	public class EmailSignupActivity : Activity
	{		
		private TextView _captionTextView;
		private ImageButton _backButton;
		private Button _signupButton;
		private EditText _emailField;
		private EditText _passwordField;
		private Button _existingAccountButton;

		/// <summary>
		/// Request codes that tell OnActivityResult which child screen is answering.
		/// </summary>
		const int EMAIL_LOGIN = 1000;
		const int PROFILE = 1001;
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle); 

			SetContentView (Resource.Layout.EmailSignupUI);

			if (ActionBar != null) {
				ActionBar.Hide ();
			}

			GetUI ();
			
			SetFonts ();
			
			SubscribeEvents ();
		}
		
		/// <summary>
		/// Any request code other than the two above is ignored and the screen stays open.
		/// </summary>
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{	
			switch (requestCode) {

			case EMAIL_LOGIN:

				HandleEmailLogin(resultCode);
				break;

			case PROFILE:
			
				HandleProfile(resultCode);
				break;

			default:

				break;
			}			
		}

		public override bool OnTouchEvent (MotionEvent e)
		{
			HideKeyboard ();
			
			return base.OnTouchEvent (e);
		}
		
		public override void Finish ()
		{
			UnsubscribeEvents ();
			
			base.Finish ();
		}
		
		void SubscribeEvents ()
		{
			_backButton.Click += Back;
			_signupButton.Click += Signup;
			_existingAccountButton.Click += ExistingAccount;
		}

		void UnsubscribeEvents ()
		{
			_backButton.Click -= Back;
			_signupButton.Click -= Signup;
			_existingAccountButton.Click -= ExistingAccount;
		}

		/// <summary>
		/// Any reply from the profile screen, including a cancel, closes this screen with
		/// Result.Ok. Signup has already completed by the time that screen opens.
		/// </summary>
		void HandleProfile (Result resultCode)
		{
			SetResult (Result.Ok);
			Finish ();
		}

		/// <summary>
		/// A canceled login returns the user here to sign up instead; any other result is passed on
		/// as Result.Ok.
		/// </summary>
		void HandleEmailLogin (Result resultCode)
		{
			if (resultCode == Result.Canceled)
				return;

			SetResult (Result.Ok);
			Finish ();
		}
		
		void ExistingAccount (object sender, EventArgs e)
		{
			StartActivityForResult (typeof(EmailLoginActivity), EMAIL_LOGIN);
		}
		
		/// <summary>
		/// Validate reports each problem as a value that is zero when the input is valid. A
		/// positive value is passed to Toast.MakeText, whose integer overload treats it as a string
		/// resource id. The email error is checked first, so at most one toast appears per tap.
		/// </summary>
		async void Signup (object sender, EventArgs e)
		{
			string email = _emailField.Text;
			int emailError = 0;
			
			string password = _passwordField.Text;
			int passwordError  = 0;
			
			User user = new User ();
			
			UserValidation.Validate (email, password, out emailError, out passwordError);
			
			if (emailError > 0) {
				_emailField.RequestFocus ();
				Toast.MakeText (this, emailError, ToastLength.Short).Show ();
				return;
			}
			
			if (passwordError > 0) {
				_passwordField.RequestFocus ();
				Toast.MakeText (this, passwordError, ToastLength.Short).Show ();
				return;
			}
			
			try {
								
				Global.Instance.ShowWaitDailog(this, "Loading...");
				
				user.Email = email.ToLower ();
				user.Profile = email.ToLower ();
				user.PasswordHashed = password;
			
				var userViewModel = ServiceContainer.Resolve<UserViewModel> ();
				userViewModel.User = user;
				// If signup throws, the profile screen is never started and the error is shown
				// instead. In both cases the wait dialog is dismissed after the try block.
				await userViewModel.Signup ();
			
				StartActivityForResult (typeof(SignupProfileActivity), PROFILE);
			
			} catch (Exception exception) {
				
				ErrorHelper.DisplayAndLogException(this, exception);
			}
			
			Global.Instance.DismissWaitDialogue();

		}		
		
		void Back (object sender, EventArgs e)
		{
			SetResult (Result.Canceled);
			Finish ();
		}
		
		void GetUI ()
		{
			_captionTextView  = FindViewById<TextView> (Resource.Id.CaptionTextView);
			_backButton = FindViewById <ImageButton>(Resource.Id.BackButton);
			_emailField = FindViewById<EditText> (Resource.Id.EmailEditText);
			_passwordField =  FindViewById<EditText> (Resource.Id.PasswordEditText);
			_signupButton  = FindViewById<Button> (Resource.Id.SignupButton);
			_existingAccountButton = FindViewById<Button> (Resource.Id.ExistingAccountButton);
			
			_captionTextView.Text = Localized.GetLocaleItem ((int)LocaleItemKey.EmailSignupCaption);
            _emailField.Hint = Localized.GetLocaleItem((int)LocaleItemKey.EmailHint);
            _passwordField.Hint = Localized.GetLocaleItem((int)LocaleItemKey.PasswordHint);
			
			_signupButton.Text = Localized.GetLocaleItem ((int)LocaleItemKey.SignupTitle);
			_existingAccountButton.Text = Localized.GetLocaleItem((int) LocaleItemKey.ExistingAccount);			
		}
		
		void SetFonts ()
		{
			_captionTextView.SetTypeface (FontHelper.OpenSansRegular, TypefaceStyle.Normal);
		}
		
		void HideKeyboard ()
		{
			if (CurrentFocus == null)
				return;
						
			var inputMethodManager = (InputMethodManager)GetSystemService (Context.InputMethodService);
			inputMethodManager.HideSoftInputFromWindow (CurrentFocus.WindowToken, HideSoftInputFlags.None);					
		}

	}
}
