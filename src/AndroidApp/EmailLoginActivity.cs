/*
 * Signs an existing user in with email and password and reports the outcome to the calling
 * activity through its result code. OnCreate inflates the layout, localizes the labels and
 * attaches the click handlers, and the overridden Finish detaches them, so both Back and a
 * successful Login close through that override. Login normalizes and checks the fields locally and
 * then awaits the UserViewModel. On success it returns Result.Ok, then tags the login and requests
 * a confirmation email. Forgot password opens its own screen without waiting for a result.
 */
using System;

using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;

using Galratec.Common;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;
using Galratec.Core.Models;
using Parse;

namespace Galratec.AndroidApp
{
	[Activity (Label = "EmailLoginActivity")]	
	public class EmailLoginActivity : Activity
	{
		Button _loginButton;
		ImageButton _backButton;
		Button _forgotPasswordButton;
		EditText _emailEditText;
		EditText _passwordEditText;
		
		const int FORGOT_PASSWORD = 1000;
		
		/// <summary>
		/// Resolved once when the activity is constructed; Login calls Login on it and then reads
		/// its User property for the signed-in account.
		/// </summary>
		UserViewModel _userModel = ServiceContainer.Resolve<UserViewModel> ();
				
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle); 
	
			SetContentView (Resource.Layout.EmailLoginUI);

			if (ActionBar != null) {
				ActionBar.Hide ();
			}

			GetUI ();
									
			SubscribeEvents ();	
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{		
		}
			
		/// <summary>
		/// Detaching the button handlers here means a finishing activity stops reacting to clicks.
		/// </summary>
		public override void Finish ()
		{
			UnsubscribeEvents ();

			base.Finish ();
		}
		
		/// <summary>
		/// Touches that no child view consumes reach this method, so tapping empty space dismisses
		/// the soft keyboard before normal handling.
		/// </summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			HideKeyboard ();

			return base.OnTouchEvent (e);
		}
		
		void GetUI ()
		{
			_loginButton  = FindViewById<Button> (Resource.Id.LoginButton);
			_backButton = FindViewById <ImageButton>(Resource.Id.BackButton);
			_forgotPasswordButton  = FindViewById<Button> (Resource.Id.ForgotPasswordButton);
			_emailEditText = FindViewById<EditText> (Resource.Id.EmailEditText);
			_passwordEditText =  FindViewById<EditText> (Resource.Id.PasswordEditText);
			
			_loginButton.Text = Localized.GetLocaleItem ((int)LocaleItemKey.LoginTitle);
			
			_forgotPasswordButton.Text = Localized.GetLocaleItem ((int)LocaleItemKey.ForgotPasswordTitle);
			
			_emailEditText.Hint = Localized.GetLocaleItem ((int)LocaleItemKey.EmailHint);
            _passwordEditText.Hint = Localized.GetLocaleItem((int)LocaleItemKey.PasswordHint);

            FindViewById<TextView>(Resource.Id.Instructions1TextView).Text = Localized.GetLocaleItem((int)LocaleItemKey.TermsAndConditions);
		}
		
		void SubscribeEvents ()
		{
			_loginButton.Click += Login;
			_backButton.Click += Back;
			_forgotPasswordButton.Click += ForgotPassword;
		}
		
		void UnsubscribeEvents ()
		{
			_loginButton.Click -= Login;
			_backButton.Click -= Back;
			_forgotPasswordButton.Click-= ForgotPassword;
		}
		
		/// <summary>
		/// Clears the typed password before leaving, so it is no longer in the field when the user
		/// comes back to this screen.
		/// </summary>
		void ForgotPassword (object sender, EventArgs e)
		{
			_passwordEditText.Text = string.Empty;

			StartActivity (typeof(ForgotPasswordActivity));
		}
			
		void Back (object sender, EventArgs e)
		{
			SetResult (Result.Canceled);
			Finish ();
		}
		
		async void Login (object sender, EventArgs e)
		{
			User credentials = new User () {
				Email =  _emailEditText.Text.Trim().ToLower(),
				PasswordHashed =  _passwordEditText.Text
			};
			
			string error = string.Empty;
			bool isEmailOrPasswordEmptyOrNull = false;
			
			if (string.IsNullOrEmpty (credentials.Email) ||
				string.IsNullOrEmpty (credentials.PasswordHashed)) {
				
				error = Localized.GetLocaleItem ((int)LocaleItemKey.AllCredentialsRequired);
				isEmailOrPasswordEmptyOrNull = true;
			}
			
			if (isEmailOrPasswordEmptyOrNull) {
				ErrorHelper.DisplayGenericAlertDialog(this, Localized.GetLocaleItem((int)LocaleItemKey.OopsTitle) ,error);
				return;
			} 

			if (string.IsNullOrEmpty (credentials.Email) || 
				!UserValidation.IsValid (credentials.Email)) {
				
				_emailEditText.RequestFocus();
				ErrorHelper.DisplayGenericAlertDialog(this, Localized.GetLocaleItem((int)LocaleItemKey.OopsTitle), Localized.GetLocaleItem((int)LocaleItemKey.UsernameInvalidMessage));
				return;
			}

			if (string.IsNullOrEmpty (credentials.PasswordHashed) || 
				!UserValidation.IsValid (credentials.PasswordHashed, 6)) {
	
				_passwordEditText.RequestFocus();
				ErrorHelper.DisplayGenericAlertDialog(this, Localized.GetLocaleItem((int)LocaleItemKey.OopsTitle), Localized.GetLocaleItem((int)LocaleItemKey.PasswordInvalidMessage));
				return;
			}

			// Once the wait dialog is up, every exit must dismiss it. The failed-login branch
			// dismisses before returning, and every other path reaches the dismiss call after this
			// try block.
			try {
						
				Global.Instance.ShowWaitDailog(this, "Loading...");

				// Only for email
				credentials.Profile = credentials.Email;

				// The backend refuses wrong credentials with a ParseException: no user then.
				User user = null;
				// Only a ParseException is swallowed and read as a rejection. Any other exception
				// reaches the outer catch, which clears the password and shows the error.
				try {
					await _userModel.Login (credentials.Profile, credentials.PasswordHashed);
					user = _userModel.User;
				} catch (ParseException) {
				}
				
				if (user == null) {

					Global.Instance.DismissWaitDialogue();
					ErrorHelper.DisplayGenericAlertDialog(this, Localized.GetLocaleItem((int)LocaleItemKey.OopsTitle), Localized.GetLocaleItem((int)LocaleItemKey.LoginFailed));
					return;

				}

                _passwordEditText.Text = string.Empty;

                // The result is set and the activity finished before the analytics tag and the
                // confirmation email, so the caller receives Result.Ok whatever those later steps
                // do.
                SetResult(Result.Ok);
                Finish();

                // Users with no role or the role "Member" are tagged; any other role is not.
                if (user.Role == null || user.Role == "Member")
                {
                    InsightsHelper.TagLogin("EMAIL");
                }

                await _userModel.SendEmailConfirmationEmail(user);

			} 
			catch(Exception exception) {

				_passwordEditText.Text = string.Empty;

                ErrorHelper.DisplayAndLogException(this, exception);
            }
      
			Global.Instance.DismissWaitDialogue();
		}		
		
		/// <summary>
		/// Returns early when no view has focus, because the window token is taken from the focused
		/// view.
		/// </summary>
		void HideKeyboard ()
		{
			if (CurrentFocus == null)
				return;
						
			var inputMethodManager = (InputMethodManager)GetSystemService (Context.InputMethodService);
			inputMethodManager.HideSoftInputFromWindow (CurrentFocus.WindowToken, HideSoftInputFlags.None);					
		}		
	}
}
