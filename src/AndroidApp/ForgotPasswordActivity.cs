/*
 * Requests a password reset email for an address the user types and returns Result.Ok to the
 * caller once the request succeeds. Handlers are attached in OnCreate and detached in the Finish
 * override, which both Back and a successful reset call.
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
using Android.Views.InputMethods;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;

using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Galratec.Common;

namespace Galratec.AndroidApp
{
	 [Activity (Label = "ForgotPasswordActivity")]			
	public class ForgotPasswordActivity : Activity
	{
		EditText _emailEditText;
		Button _resetPasswordButton;
		ImageButton _backButton;		
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle); 
			
			if (ActionBar != null)
				ActionBar.Hide ();
			
			SetContentView (Resource.Layout.ForgotPasswordUI);

			GetUI ();

			SubscribeEvents ();
		}
							
		public override void Finish ()
		{
			UnsubscribeEvents ();
			
			base.Finish ();
		}
		
		void GetUI ()
		{
			_resetPasswordButton = FindViewById<Button> (Resource.Id.ResetPasswordButton);
			_emailEditText = FindViewById<EditText> (Resource.Id.EmailEditText);
			_backButton = FindViewById <ImageButton>(Resource.Id.BackButton);

			_emailEditText.Hint = Localized.GetLocaleItem ((int)LocaleItemKey.EmailHint);
			_resetPasswordButton.Text =  Localized.GetLocaleItem ((int)LocaleItemKey.ResetPasswordTitle);
		}
		
		void SubscribeEvents ()
		{
			_resetPasswordButton.Click += ResetPassword;
			_backButton.Click += Back;
		}
		
		void UnsubscribeEvents ()
		{
			_resetPasswordButton.Click -= ResetPassword;
			_backButton.Click -= Back;
		}
		
		void Back (object sender, EventArgs e)
		{
			SetResult (Result.Canceled);
			Finish ();
		}

        /// <summary>
        /// An address that fails UserValidation.IsValid stops here with an alert before any request
        /// is made. Each tap creates a new UserViewModel rather than resolving one from the service
        /// container.
        /// </summary>
        async void ResetPassword(object sender, EventArgs e)
        {
            var userViewModel = new UserViewModel();
            var email = _emailEditText.Text;

            if (!UserValidation.IsValid(email))
            {
                ErrorHelper.DisplayGenericAlertDialog(this, Localized.GetLocaleItem((int)LocaleItemKey.OopsTitle), Localized.GetLocaleItem((int)LocaleItemKey.ResetEmailFailed));
                return;
            }

            try
            {
                await userViewModel.ResetPassword(email);

                // Setting the result and finishing are posted to the UI thread, so they run there
                // whichever thread the awaited call resumes on.
                RunOnUiThread(() =>
                {
                    SetResult(Result.Ok);
                    Finish();
                });
            }
            catch (Exception exception)
            {
                // On failure the screen stays open with the typed address still in the field, so
                // the user can tap reset again.
                ErrorHelper.DisplayAndLogException(this, exception);
            }
        }
	}
}
