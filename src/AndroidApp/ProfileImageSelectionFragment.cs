/*
 * Shows a title-less dialog with two buttons that hand off to the hosting SignupProfileActivity,
 * one to take a new photo and one to pick a saved one, after which the dialog dismisses itself.
 * Click handlers are attached in OnCreateView and detached in the Dismiss override, which both
 * handlers call.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Galratec.Common;

namespace Galratec.AndroidApp
{
  public class ProfileImageSelectionFragment : DialogFragment
  {
    private Button _takePhotoButton;
    private Button _existingPhotoButton;

    public ProfileImageSelectionFragment ()
    {
    }

    public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      View view = inflater.Inflate (Resource.Layout.ProfileImageSelectionFragment, container, false);

      _takePhotoButton = view.FindViewById<Button> (Resource.Id.takePhotoButton);
      _existingPhotoButton = view.FindViewById<Button> (Resource.Id.savedPhotoButton);

      _takePhotoButton.Text = Localized.GetLocaleItem (Localized.CameraRollChoose);
      _existingPhotoButton.Text = Localized.GetLocaleItem (Localized.CameraRollChooseFromExisting);

      SubscribeEvents();

      // A window feature has to be requested before the dialog's content is set, which a
      // DialogFragment does only after OnCreateView returns.
      Dialog.Window.RequestFeature (WindowFeatures.NoTitle);

      return view;
    }

    public override void Dismiss ()
    {
      UnsubscribeEvents();
      base.Dismiss ();
    }


    private void SubscribeEvents ()
    {
      _takePhotoButton.Click += TakePhoto;
      _existingPhotoButton.Click += ExistingPhoto;
    }

    private void UnsubscribeEvents ()
    {
      _takePhotoButton.Click -= TakePhoto;
      _existingPhotoButton.Click -= ExistingPhoto;
    }

    /// <summary>
    /// Casting Activity requires the dialog to be shown from SignupProfileActivity; any other host
    /// throws InvalidCastException.
    /// </summary>
    private void ExistingPhoto (object sender, EventArgs e)
    {
      ((SignupProfileActivity)Activity).GetExistingPhoto();
      Dismiss ();
    }

    private void TakePhoto (object sender, EventArgs e)
    {
      ((SignupProfileActivity)Activity).TakePhoto();
      Dismiss();
    }


  }

}
