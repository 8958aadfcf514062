/*
 * Shows a closed spec taken from the SpecViewModel instance in ServiceContainer, after first
 * dismissing the wait dialogue. The title and both user images fill in at once. The accepted
 * submittal is then fetched if not yet loaded, its notes shown, and its picture downloaded and
 * decoded. Any failure is shown and logged, which leaves the remaining views unfilled.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// A closed spec: what was asked, by whom, who answered it, and the accepted answer's notes and
	/// picture. The spec comes from the shared SpecViewModel.
	/// </summary>
	[Activity (Label = "Spec", Theme = "@style/Theme.Galratec")]
	public class SpecViewActivity : Activity
	{
		protected override async void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.SpecViewActivity);
			Global.Instance.DismissWaitDialogue ();

			try {
				var spec = ServiceContainer.Resolve<SpecViewModel> ().Spec;
				FindViewById<TextView> (Resource.Id.textTitle).Text = spec.Title;
				FindViewById<CircularImageView> (Resource.Id.imageRequester).DisplayRequestingUser (spec);
				FindViewById<CircularImageView> (Resource.Id.imageCompleter).DisplayCompletingUser (spec);

				var submittal = await spec.AcceptedSubmittal.FetchIfNeededAsync ();
				FindViewById<TextView> (Resource.Id.textSubmittalNotes).Text = submittal.Notes;

				// Uses the medium image when there is one, else the full image; if both are null,
				// reading picture.Url throws, and the catch reports it.
				var picture = submittal.MediumImage ?? submittal.Image;
				var imageBytes = await Global.HttpClient.GetByteArrayAsync (picture.Url);
				var image = await BitmapFactory.DecodeByteArrayAsync (imageBytes, 0, imageBytes.Length);
				FindViewById<ImageView> (Resource.Id.imageSubmittal).SetImageBitmap (image);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}
	}
}
