/*
 * Shows how many characters remain before a fixed limit by rewriting a TextView each time the
 * watched text changes; DisplayMax shows the full limit before anything is typed.
 */
namespace Galratec.AndroidApp
{
	using System;

	using Android.Widget;
	using Android.Text;
	using Java.Lang;

	internal class CharacterCountdownDisplay : Java.Lang.Object, ITextWatcher
	{
		private TextView textOutput;
		private int maxCharacters;

		public CharacterCountdownDisplay(TextView textOutput, int maxCharacters)
		{
			this.textOutput = textOutput;
			this.maxCharacters = maxCharacters;
		}

		public void DisplayMax()
		{
			this.textOutput.Text = this.maxCharacters.ToString();
		}

		#region ITextWatcher implementation

		public void AfterTextChanged(IEditable s)
		{
		}

		public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
		{
		}

		public void OnTextChanged(ICharSequence s, int start, int before, int count)
		{
			var length = s.Length();
			// This goes negative once the text passes the limit and nothing here trims the input.
			// For example, a limit of 140 with 150 characters shows -10.
			var remaining = this.maxCharacters - length;

			this.textOutput.Text = remaining.ToString();
		}

		#endregion
	}
}
