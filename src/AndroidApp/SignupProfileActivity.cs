/*
 * Lets the current user change the display handle and profile photo. OnCreate builds the views,
 * attaches handlers and shows the user from UserViewModel.Current with the handle field locked;
 * tapping the label unlocks it, and tapping the background locks it and hides the keyboard.
 * Changing the image opens ProfileImageSelectionFragment, which calls back TakePhoto or
 * GetExistingPhoto; both start a picker under RequestCode.TakePhoto, and OnActivityResult hands
 * the chosen file to LoadImage. Two flags record whether the handle or the photo was edited.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Galratec.AndroidApp.Helpers;
using Galratec.Common;
using Galratec.Core.ViewModels;
using Xamarin;
using Xamarin.Media;
using Camera = Android.Hardware.Camera;

namespace Galratec.AndroidApp
{
  [Activity (Label = "SignupProfileActivity")]
  public partial class SignupProfileActivity : Activity
  {
    /// <summary>
    /// Edit mode has no separate flag: it is the Enabled state of the handle field, switched on by
    /// EditHandleClicked and off by BackgroundTapped.
    /// </summary>
    private bool IsEditingHandle
    {
      get { return _handleEditText.Enabled; }
    }


    private LinearLayout _rootLayout;
    private CircularImageView _profileImageView;
    private TextView _changeImageTextView;
    private ImageView _changeImageView;
    private TextView _editHandleTextView;
    private ImageView _removeHandleImageView;
    private EditText _handleEditText;
    private Button _saveButton;

    private ProfileImageSelectionFragment _photoFragment;

    /// <summary>
    /// Set true by HandleTextChanged or RemoveHandleClicked, and by LoadImage, respectively.
    /// </summary>
    private bool _userNameChanged;
    private bool _profilePhotoChanged;
    
    /// <summary>
    /// Bitmap currently shown in _profileImageView; LoadImage recycles it once a replacement is
    /// displayed.
    /// </summary>
    private Android.Graphics.Bitmap _profileImage;
    private byte[] _imageBytes;
    private Core.Models.User _user;


    protected override void OnCreate(Android.OS.Bundle bundle)
    {
      base.OnCreate(bundle);

      SetContentView (Resource.Layout.SignupProfileLayout);  
      
      // ActionBar is null when the activity's theme has no action bar, so the check avoids a
      // NullReferenceException.
      if (ActionBar != null)
      {
        ActionBar.Hide();
      }

      // GetUI must follow SetContentView, since FindViewById searches the content view and returns
      // null before it is set; SubscribeEvents in turn needs the fields GetUI fills.
      GetUI();
      SubscribeEvents();
      
      // Start outside edit mode: remove icon hidden and field disabled, which IsEditingHandle
      // reads as false.
      _removeHandleImageView.Visibility = ViewStates.Invisible;
      _handleEditText.Enabled = false;

      //retrieve our user
      _user = UserViewModel.Current.User;

      _profileImageView.DisplayUser(_user);
      _profileImageView.ViewProfileEnabled = false;
      
      _handleEditText.Text = _user.Handle;
    }

    public override void Finish()
    {
      UnsubscribeEvents();
      base.Finish();
    }

    protected async override void OnActivityResult(int requestCode, Result resultCode, Intent data)
    {
      base.OnActivityResult(requestCode, resultCode, data);
      // A canceled picker returns here before data is touched, since the result intent may be null
      // then.
      if (resultCode == Result.Canceled) return;
      // The method is async void, so an exception escaping it reaches no caller; failures reading
      // or loading the media file are logged instead.
      try
      {
        // Only RequestCode.TakePhoto is handled; camera and gallery both use that code, so both
        // results take this path and any other code is ignored.
        switch (requestCode)
        {
          case RequestCode.TakePhoto:
            var image = await data.GetMediaFileExtraAsync (this);
            LoadImage(image.Path);
            break;
        }
      }
      catch (Exception exc)
      {
        ErrorHelper.LogException(exc);
      }
    }
        
    private void GetUI ()
    {
      _rootLayout = FindViewById <LinearLayout> (Resource.Id.rootLayout);
      _profileImageView = FindViewById <CircularImageView> (Resource.Id.userProfileImageView);
      _changeImageTextView = FindViewById <TextView> (Resource.Id.changeProfileImageNetworkImageView);
      _changeImageView = FindViewById <ImageView> (Resource.Id.changeProfileImageImageView);
      _editHandleTextView = FindViewById <TextView> (Resource.Id.handleLabel);
      _removeHandleImageView = FindViewById <ImageView> (Resource.Id.removeHandleImageView);
      _handleEditText = FindViewById <EditText> (Resource.Id.handleEditText);
      _saveButton = FindViewById <Button> (Resource.Id.saveEditButton);

      _changeImageTextView.Text = Localized.GetLocaleItem(Localized.ChangeProfilePhoto);
      _editHandleTextView.Text = Localized.GetLocaleItem(Localized.DisplayName);
      _saveButton.Text = Localized.GetLocaleItem(Localized.ButtonSave);

    }

    private void SubscribeEvents ()
    {
      _rootLayout.Touch += BackgroundTapped;
      _handleEditText.TextChanged += HandleTextChanged;
      _changeImageView.Click += ChangeImageViewClicked;
      _changeImageTextView.Click += ChangeImageTextViewClicked;
      _editHandleTextView.Click += EditHandleClicked;
      _removeHandleImageView.Click += RemoveHandleClicked;
      _saveButton.Click += Save;

    }

    private void UnsubscribeEvents ()
    {
      _rootLayout.Touch -= BackgroundTapped;
      _handleEditText.TextChanged -= HandleTextChanged;
      _changeImageView.Click -= ChangeImageViewClicked;
      _changeImageTextView.Click -= ChangeImageTextViewClicked;
      _editHandleTextView.Click -= EditHandleClicked;
      _removeHandleImageView.Click -= RemoveHandleClicked;
      _saveButton.Click -= Save;
    }

    /// <summary>
    /// Touch fires for each event in a gesture, so the IsEditingHandle check keeps repeated calls
    /// from redoing the exit from edit mode.
    /// </summary>
    private void BackgroundTapped (object sender, View.TouchEventArgs e)
    {
      if (IsEditingHandle)
      {
        _editHandleTextView.Visibility = ViewStates.Visible;
        _removeHandleImageView.Visibility = ViewStates.Invisible;
        _handleEditText.Enabled = false;
        HideKeyboard();
      }
    }

    //Text Changed

    void HandleTextChanged (object sender, TextChangedEventArgs e)
    {
      _userNameChanged = true;
    }


    private void RemoveHandleClicked (object sender, EventArgs e)
    {
      _userNameChanged = true;
      _handleEditText.Text = string.Empty;
      _handleEditText.RequestFocus();
    }
    
    private void EditHandleClicked (object sender, EventArgs e)
    {
      _editHandleTextView.Visibility = ViewStates.Invisible;
      _removeHandleImageView.Visibility = ViewStates.Visible;
      _handleEditText.Enabled = true;
      // Selecting at the text length puts the cursor after the last character, e.g. position 3 for
      // the handle "sam".
      _handleEditText.SetSelection(_handleEditText.Text.Length);
      _handleEditText.RequestFocus();
    }

    private void ChangeImageTextViewClicked (object sender, EventArgs e)
    {
      ChangeImage ();
    }

    private void ChangeImageViewClicked (object sender, EventArgs e)
    {
      ChangeImage ();
    }

    private void ChangeImage ()
    {
      var transaction = FragmentManager.BeginTransaction ();

      // A new dialog is made on each call; Show commits the transaction and adds it under the tag
      // "picture_dialog_fragment".
      _photoFragment = new ProfileImageSelectionFragment ();
      _photoFragment.Show (transaction, "picture_dialog_fragment");
    }


    /// <summary>
    /// Hide the soft keyboard.
    /// </summary>
    private void HideKeyboard ()
    {
      if (CurrentFocus == null)
        return;

      var focusedView = CurrentFocus;
      focusedView.ClearFocus();
      var imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
      imm.HideSoftInputFromWindow(focusedView.WindowToken, HideSoftInputFlags.None);
    }


    public void TakePhoto()
    {
      //prepare for photo taking
      var mediaPicker = new MediaPicker(this);
      // Ticks make the file name differ per call, e.g. 1000 ticks gives "Photo_1000.jpg";
      // "Submittals" matches AnalyticsHelper.SUBMITTAL_PHOTO_DIRECTORY_NAME.
      var options = new StoreCameraMediaOptions
      {
        Name = "Photo_" + DateTime.Now.Ticks + ".jpg",
        Directory = "Submittals"
      };
      // Starting the camera can throw; the error is shown and logged instead of ending the
      // activity.
      try
      {
        var photoIntent = mediaPicker.GetTakePhotoUI(options);
        StartActivityForResult(photoIntent, RequestCode.TakePhoto);
      }
      catch (Exception e)
      {
        ErrorHelper.DisplayAndLogException(this, "Taking Photo", e);
      }
    }


    public void GetExistingPhoto()
    {
      var mediaPicker = new MediaPicker(this);


      try
      {
        var photoIntent = mediaPicker.GetPickPhotoUI();
        // Reuses RequestCode.TakePhoto so a picked photo goes through the same OnActivityResult
        // case as a new one.
        StartActivityForResult(photoIntent, RequestCode.TakePhoto);
      }
      catch (Exception e)
      {
        ErrorHelper.DisplayAndLogException(this, "Taking Photo", e);
      }
    }

    
    internal void LoadImage (string photoPath)
    {
      // Stores the bitmap, shows it, releases the one it replaces and marks the photo as changed.
      var previousImage = _profileImage;
      _profileImage = BitmapFactoryHelper2.LoadPhoto (this, photoPath);
      _profileImageView.SetImageBitmap(_profileImage);
      // The old bitmap is recycled only after the view holds the new one, so the view never draws
      // a recycled bitmap; on first load there is nothing to recycle.
      if (previousImage != null)
      {
        previousImage.Recycle();
      }
      _profilePhotoChanged = true;
    }
    
  }
}
