/*
 * Ask tab of the combined create screen. The Ask button builds a spec from the question and
 * instructions at the host's location, validates it through the shared SpecViewModel and saves it.
 * It then hands the saved spec back to the host activity.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The "Ask" tab: a request, its instructions and its place (the create screen's location).
	/// </summary>
	public class CreateRequestFragment : CreateTabFragment
	{
		private EditText _textQuestion;
		private EditText _textInstructions;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate (Resource.Layout.CreateRequestLayout, container, false);
			_textQuestion = view.FindViewById<EditText> (Resource.Id.textQuestion);
			// Set as a hint, not as text, so a field the user leaves untouched reads back as
			// empty.
			_textQuestion.Hint = Constants.RequestDefaultQuestion;
			_textInstructions = view.FindViewById<EditText> (Resource.Id.textInstructions);
			view.FindViewById<Button> (Resource.Id.buttonAsk).Click += Ask;
			SetupLocation (view);
			return view;
		}

		private async void Ask (object sender, EventArgs e)
		{
			try {
				var specViewModel = ServiceContainer.Resolve<SpecViewModel> ();
				specViewModel.Spec = NewSpecHere (_textQuestion.Text);
				specViewModel.Spec.Instructions = _textInstructions.Text;

				var errors = specViewModel.Validate ();
				// Any validation message stops here with a dialog, and nothing is saved.
				if (errors.Any ()) {
					ErrorHelper.DisplayErrorAlertDialog (Activity, errors);
					return;
				}

				await specViewModel.SaveNewSpec ();
				// Reached only after the save completes. Any exception from validation or saving
				// goes to the catch, and the screen stays open.
				Host.SetResultAndFinish (specViewModel.Spec);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (Activity, ex);
			}
		}
	}
}
