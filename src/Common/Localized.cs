/*
 * Holds the app's texts in one dictionary keyed by integer, and GetLocaleItem looks a key up. Keys
 * come from groups that share one number space: bare numbers below 200, LocaleItemKey from 1000,
 * LocalizedItems at 2000, LocalizedStrings from 3000, LocaleItems at 3100, LStr from 3200 and the
 * constants here from 3300. Because those ranges do not overlap, each key in the initialiser is
 * distinct; a repeated key would make the initialiser throw and leave the whole class unusable.
 */
using System.Collections.Generic;

namespace Galratec.Common
{
	/// <summary>
	/// The app's texts by key. Static initialisers read them, so lookups need no context and never throw.
	/// </summary>
	public static class Localized
	{
		/// <summary>
		/// Profile-editing keys sit in the 3300 range, so they cannot collide with the other key
		/// groups.
		/// </summary>
		public const int ChangeProfilePhoto = 3300;
		public const int DisplayName = 3301;
		public const int ButtonSave = 3302;
		public const int CameraRollChoose = 3303;
		public const int CameraRollChooseFromExisting = 3304;

		public static class LocalizedStrings
		{
			/// <summary>
			/// Numbered from 3000 with 3002 unused, so the next free key in this group is 3006.
			/// </summary>
			public const int Details = 3000;
			public const int Location = 3001;
			public const int AddCommentHint = 3003;
			public const int Vote = 3004;
			public const int Saving = 3005;
		}

		public static class LocaleItems
		{
			public const int Settings = 3100;
		}

		/// <summary>
		/// The collection initialiser calls Add for each pair, so a key appearing twice (for
		/// example a new constant reusing 3004) throws ArgumentException while the class
		/// initialises. Keys 28, 37 and 3100 all give "Settings" as separate entries, which is
		/// allowed because only keys must be unique.
		/// </summary>
		static readonly Dictionary<int, string> Texts = new Dictionary<int, string> {
			{ 24, "Location Services Off" },
			{ 25, "Please turn on location services in your settings." },
			{ 27, "We use your location to show you what is happening around you. " },
			{ 28, "Settings" },
			{ 29, "Location Still Off" },
			{ 30, "Location services are still turned off. " },
			{ 31, "Dismiss" },
			{ 36, "Turn them on to see specs and posts near you." },
			{ 37, "Settings" },
			{ 38, "Not Now" },
			{ 42, "Be the first to post here!" },
			{ 64, "Account" },
			{ 94, "No notifications yet" },
			{ 95, "#staytuned" },
			{ 108, "new Spec at " },
			{ 109, "posted a new Spec" },
			{ 110, "commented" },
			{ 111, "upvoted" },
			{ 112, "Email me about comments" },
			{ 113, "Notify me about comments" },
			{ 114, "Notify me about upvotes" },
			{ 115, "Notify me about posts nearby" },
			{ 116, "Version" },
			{ 117, "Support" },
			{ 118, "Review us in the store" },
			{ 119, "Blog" },
			{ 120, "Terms of Use" },
			{ 121, "Privacy Policy" },
			{ 122, "Sign Out" },
			{ 151, "How it works" },
			{ 152, "Tap the arrow to upvote a post you like." },
			{ 153, "Tap a post to see its details and comments." },
			{ 154, "Right where you are" },
			{ 155, "Can't Vote" },
			{ 156, "You can't vote on your own post. " },
			{ 157, "Upvote the posts of others instead." },
			{ 162, "Support and Feedback" },
			{ 163, "First name" },
			{ 164, "Last name" },
			{ 165, "Email" },
			{ (int)LocaleItemKey.LoginTitle, "Log In" },
			{ (int)LocaleItemKey.ForgotPasswordTitle, "Forgot password?" },
			{ (int)LocaleItemKey.EmailHint, "Email" },
			{ (int)LocaleItemKey.PasswordHint, "Password" },
			{ (int)LocaleItemKey.TermsAndConditions, "By signing up you agree to the Terms of Use and the Privacy Policy." },
			{ (int)LocaleItemKey.AllCredentialsRequired, "Please enter your email and password." },
			{ (int)LocaleItemKey.OopsTitle, "Oops!" },
			{ (int)LocaleItemKey.UsernameInvalidMessage, "Please enter a valid email address." },
			{ (int)LocaleItemKey.PasswordInvalidMessage, "Your password must be at least 6 characters." },
			{ (int)LocaleItemKey.LoginFailed, "Log in failed. Please check your email and password." },
			{ (int)LocaleItemKey.EmailSignupCaption, "Sign up with your email" },
			{ (int)LocaleItemKey.SignupTitle, "Sign Up" },
			{ (int)LocaleItemKey.ExistingAccount, "I already have an account" },
			{ (int)LocaleItemKey.ResetPasswordTitle, "Reset Password" },
			{ (int)LocaleItemKey.ResetEmailFailed, "Please enter the email address you signed up with." },
			{ (int)LocalizedItems.OOTBLocationNoneOfTheAbove, "None of the Above" },
			{ LocalizedStrings.Details, "Details" },
			{ LocalizedStrings.Location, "Location" },
			{ LocalizedStrings.AddCommentHint, "Add a comment" },
			{ LocalizedStrings.Vote, "Vote" },
			{ LocalizedStrings.Saving, "Saving..." },
			{ LocaleItems.Settings, "Settings" },
			{ LStr.InstructionalOnePostYours, "This is a post. Share your own to show what is happening around you." },
			{ LStr.InstructionalTwoVote, "Upvote the posts you like." },
			{ LStr.InstructionalThreeTravel, "Teleport to see what is happening in " },
			{ ChangeProfilePhoto, "Change profile photo" },
			{ DisplayName, "Display name" },
			{ ButtonSave, "Save" },
			{ CameraRollChoose, "Take a photo" },
			{ CameraRollChooseFromExisting, "Choose an existing photo" },
		};

		/// <summary>
		/// The text for the key; an unknown key gives an empty text.
		/// </summary>
		public static string GetLocaleItem (int key)
		{
			// TryGetValue avoids the exception an indexer would raise; for example
			// GetLocaleItem(26) finds no entry between 25 and 27 and returns an empty string.
			string text;
			return Texts.TryGetValue (key, out text) ? text : string.Empty;
		}
	}

	public enum LocaleItemKey
	{
		/// <summary>
		/// Values count up from 1000, so ResetEmailFailed is 1014; inserting a member in the middle
		/// renumbers every member after it.
		/// </summary>
		LoginTitle = 1000,
		ForgotPasswordTitle,
		EmailHint,
		PasswordHint,
		TermsAndConditions,
		AllCredentialsRequired,
		OopsTitle,
		UsernameInvalidMessage,
		PasswordInvalidMessage,
		LoginFailed,
		EmailSignupCaption,
		SignupTitle,
		ExistingAccount,
		ResetPasswordTitle,
		ResetEmailFailed,
	}

	public enum LocalizedItems
	{
		/// <summary>
		/// Its only member is 2000, a number no other key group uses.
		/// </summary>
		OOTBLocationNoneOfTheAbove = 2000,
	}

	public static class LStr
	{
		public const int InstructionalOnePostYours = 3200;
		public const int InstructionalTwoVote = 3201;
		public const int InstructionalThreeTravel = 3202;
	}
}
