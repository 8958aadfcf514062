using Android.App;
using Android.Views;
using Android.Widget;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// A tab of the create screen: it shows the screen's location, and a tap on it picks another.
	/// </summary>
	public abstract class CreateTabFragment : Fragment
	{
		private TextView _textLocation;

		protected CombinedCreateRequestPostSpecActivity Host {
			get { return (CombinedCreateRequestPostSpecActivity)Activity; }
		}

		protected void SetupLocation (View view)
		{
			_textLocation = view.FindViewById<TextView> (Resource.Id.textLocationSelect);
			_textLocation.Click += (sender, e) => Host.SelectLocation ();
			Refresh ();
		}

		/// <summary>
		/// A new spec of the current user's at the create screen's location.
		/// </summary>
		protected Spec NewSpecHere (string title)
		{
			return new Spec {
				Title = title,
				CreatedBy = UserViewModel.Current.User,
				LocationId = Host.LocationId,
				LocationName = Host.LocationName,
				LocationTypes = Host.LocationTypes,
				Address = Host.Address,
				GeoPoint = Host.GeoPoint
			};
		}

		/// <summary>
		/// Shows the create screen's current location.
		/// </summary>
		public void Refresh ()
		{
			if (_textLocation != null)
				_textLocation.Text = Host.LocationName ?? Host.Address;
		}
	}
}
