using System;
using Parse;

namespace Galratec.AndroidApp
{
  public partial class SignupProfileActivity
  {
    /// <summary>
    /// Saves the handle and, when it was changed, the profile photo (a scaled JPEG uploaded as a
    /// file, its address kept on the user), then closes the screen.
    /// </summary>
    private async void Save (object sender, EventArgs e)
    {
      try
      {
        if (_userNameChanged)
        {
          _user.Handle = _handleEditText.Text;
        }

        if (_profilePhotoChanged)
        {
          _imageBytes = BitmapFactoryHelper2.ConvertToScaledJPEG(_profileImage);
          var file = new ParseFile("profile.jpg", _imageBytes);
          await file.SaveAsync();
          _user.ProfilePictureUrl = file.Url.AbsoluteUri;
        }

        await FacebookHelper.SaveUser(_user);
        Finish();
      }
      catch (Exception ex)
      {
        ErrorHelper.DisplayAndLogException(this, ex);
      }
    }
  }
}
