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
	public class CreateRequestFragment : Fragment
	{
		private EditText _textQuestion;
		private EditText _textInstructions;
		private TextView _textLocation;

		private CombinedCreateRequestPostSpecActivity Host {
			get { return (CombinedCreateRequestPostSpecActivity)Activity; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate (Resource.Layout.CreateRequestLayout, container, false);
			_textQuestion = view.FindViewById<EditText> (Resource.Id.textQuestion);
			_textQuestion.Hint = Constants.RequestDefaultQuestion;
			_textInstructions = view.FindViewById<EditText> (Resource.Id.textInstructions);
			_textLocation = view.FindViewById<TextView> (Resource.Id.textLocationSelect);
			_textLocation.Click += (sender, e) => Host.SelectLocation ();
			view.FindViewById<Button> (Resource.Id.buttonAsk).Click += Ask;
			Refresh ();
			return view;
		}

		/// <summary>
		/// Shows the create screen's current location.
		/// </summary>
		public void Refresh ()
		{
			if (_textLocation != null)
				_textLocation.Text = Host.LocationName ?? Host.Address;
		}

		private async void Ask (object sender, EventArgs e)
		{
			try {
				var specViewModel = ServiceContainer.Resolve<SpecViewModel> ();
				specViewModel.Spec = new Spec {
					Title = _textQuestion.Text,
					Instructions = _textInstructions.Text,
					CreatedBy = UserViewModel.Current.User,
					LocationId = Host.LocationId,
					LocationName = Host.LocationName,
					LocationTypes = Host.LocationTypes,
					Address = Host.Address,
					GeoPoint = Host.GeoPoint
				};

				var errors = specViewModel.Validate ();
				if (errors.Any ()) {
					ErrorHelper.DisplayErrorAlertDialog (Activity, errors);
					return;
				}

				await specViewModel.SaveNewSpec ();
				Host.SetResultAndFinish (specViewModel.Spec);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (Activity, ex);
			}
		}
	}
}
