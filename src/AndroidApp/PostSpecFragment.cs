/*
 * Post tab of the combined create screen. The host takes a photo and passes its path to LoadImage,
 * which previews it and keeps scaled JPEG bytes. Post builds a submittal from the notes and the
 * photo. If the host was opened from a spec, it answers that spec; otherwise it creates a new spec
 * at the host's location and saves it together with the submittal. Either way the spec goes back
 * to the host.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The "Post" tab: a photo with notes at the create screen's location, answering the spec the
	/// screen was opened for, or else posted as a spec of its own.
	/// </summary>
	public class PostSpecFragment : CreateTabFragment
	{
		private ImageView _imagePreview;
		private EditText _textNotes;
		/// <summary>
		/// Null until a photo is loaded, so a post without a photo sends no image file and leaves
		/// the outcome to validation.
		/// </summary>
		private byte[] _jpegBytes;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate (Resource.Layout.PostSpecLayout, container, false);
			_imagePreview = view.FindViewById<ImageView> (Resource.Id.imagePreview);
			_textNotes = view.FindViewById<EditText> (Resource.Id.textNotes);
			// The countdown starts at the configured maximum and updates as the notes change.
			var countdown = new CharacterCountdownDisplay (view.FindViewById<TextView> (Resource.Id.textCharactersLeft), Activity.Resources.GetInteger (Resource.Integer.PostSpec_CompletionTextMaxLength));
			countdown.DisplayMax ();
			_textNotes.AddTextChangedListener (countdown);
			view.FindViewById<Button> (Resource.Id.buttonTakePhoto).Click += (sender, e) => Host.TakePhoto ();
			view.FindViewById<Button> (Resource.Id.buttonPost).Click += Post;
			SetupLocation (view);
			return view;
		}

		/// <summary>
		/// The photo taken: shown, and kept as a scaled JPEG for the post.
		/// </summary>
		public void LoadImage (string path)
		{
			var bitmap = BitmapFactoryHelper2.LoadPhoto (Activity, path);
			// The scaled JPEG bytes are what get uploaded, while the full bitmap is only
			// previewed.
			_jpegBytes = BitmapFactoryHelper2.ConvertToScaledJPEG (bitmap);
			_imagePreview.SetImageBitmap (bitmap);
		}

		private async void Post (object sender, EventArgs e)
		{
			try {
				var user = UserViewModel.Current.User;
				var specViewModel = ServiceContainer.Resolve<SpecViewModel> ();
				var spec = Host.IsFromSpec ? specViewModel.Spec
					: NewSpecHere (string.IsNullOrWhiteSpace (_textNotes.Text) ? Constants.RequestDefaultQuestion : _textNotes.Text);

				var submittalViewModel = ServiceContainer.Resolve<SubmittalViewModel> ();
				// photo.jpg is only the file name given to the uploaded bytes.
				submittalViewModel.Submittal = new Submittal {
					CreatedBy = user,
					Spec = spec,
					Notes = _textNotes.Text,
					Image = _jpegBytes != null ? new ParseFile ("photo.jpg", _jpegBytes) : null
				};

				var errors = submittalViewModel.Validate ();
				// Any validation message stops here with a dialog, and nothing is saved.
				if (errors.Any ()) {
					ErrorHelper.DisplayErrorAlertDialog (Activity, errors);
					return;
				}

				if (Host.IsFromSpec) {
					await submittalViewModel.SaveNewSubmittal ();
				} else {
					// The new spec is passed to the save together with the submittal.
					await specViewModel.SaveStandaloneSubmittal (spec, submittalViewModel.Submittal);
				}
				Host.SetResultAndFinish (spec);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (Activity, ex);
			}
		}
	}
}
