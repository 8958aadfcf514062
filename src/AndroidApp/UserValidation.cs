using System.Text.RegularExpressions;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Checks of what a user types to sign up or log in; Validate gives the string resources of the
	/// messages, 0 when a value is valid.
	/// </summary>
	static class UserValidation
	{
		const int MinPasswordLength = 6;
		static readonly Regex EmailPattern = new Regex (@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		public static bool IsValid (string email)
		{
			return !string.IsNullOrWhiteSpace (email) && EmailPattern.IsMatch (email.Trim ());
		}

		public static bool IsValid (string value, int minLength)
		{
			return value != null && value.Length >= minLength;
		}

		public static void Validate (string email, string password, out int emailError, out int passwordError)
		{
			emailError = IsValid (email) ? 0 : Resource.String.error_invalid_email;
			passwordError = IsValid (password, MinPasswordLength) ? 0 : Resource.String.error_invalid_password;
		}
	}
}
