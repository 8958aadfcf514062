/*
 * Finishes a Facebook SDK login by fetching the user's age range and a square profile picture
 * through a "me" graph request, then saves any changed profile values to the Parse user. The
 * constructor keeps the basic profile values gathered earlier. OnCompleted merges those values
 * with the new data through FacebookHelper.AssignValuesToUserIfDifferent. RequestAdditionalData
 * counts each attempt, and on an error response OnCompleted logs it and sends the request again
 * until three attempts have been made.
 */
using System;
using System.Json;
using Java.Lang;
using Parse;
using Galratec.Core.Models;
using Xamarin.Facebook;
using Xamarin.Facebook.Model;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Derives from Java.Lang.Object so the Facebook SDK can invoke OnCompleted as a Java callback.
	/// </summary>
	class FBDataHelper : Java.Lang.Object, Xamarin.Facebook.Request.IGraphUserCallback
	{
		const int MaxRetrievalTries = 3;

		User _user;
		string _firstName;
		string _lastName;
		string _handle;
		string _email;
		string _gender;
		string _location;
		/// <summary>
		/// Counts requests sent so far, including the first, and is compared against
		/// MaxRetrievalTries.
		/// </summary>
		int _retrievalTries;


		public FBDataHelper (User user, string firstName, string lastName, string handle,
			string email, string gender, string location) 
		{	
			_user = user;
			_firstName = firstName;
			_lastName = lastName;
			_handle = handle;
			_email = email;
			_gender = gender;
			_location = location;
		}

		public void RequestAdditionalData()
		{
			// Incremented before sending, so after the first call it is 1 and an error still
			// allows two more attempts.
			_retrievalTries++;
			var request = Request.NewMeRequest (Session.ActiveSession, this);
			request.Parameters.PutString ("fields", "age_range,picture.height(100).width(100).type(square)");
			request.ExecuteAsync ();
		}

		public async void OnCompleted (IGraphUser fbUser, Response response)
		{
			try
			{
				if (response.Error != null) {
					// Exceptions that are retryable
					ErrorHelper.LogException (response.Error.Exception, 
						"DisplayedToUser=NO",
						"RemaingingTries=" + (MaxRetrievalTries - _retrievalTries));
					// On the third failure _retrievalTries is 3, so the log shows 0 remaining and
					// no further request is made.
					if (_retrievalTries < MaxRetrievalTries) {
						RequestAdditionalData ();
					}
				} else {
					var result = response.GraphObject;

					// The property's string form is parsed back into JSON so the same helpers that
					// read raw Graph responses can read it.
					var ageRangeObject = JsonValue.Parse (fbUser.GetProperty ("age_range").ToString ()) as JsonObject;
					var min = -1;
					var max = -1;
					// Absent bounds stay -1, which is treated as not set and never stored on the
					// user.
					FacebookHelper.GetAgeRangeFromRangeObject (ageRangeObject, ref min, ref max);

					var pictureObject = JsonValue.Parse (fbUser.GetProperty ("picture").ToString ()) as JsonObject;
					var pictureUrl = FacebookHelper.GetPictureUrlAsString (pictureObject);

					// Now that we have the rest of FB Data, we want to assign values only if they are new
					var valuesChanged = FacebookHelper.AssignValuesToUserIfDifferent (_user, _firstName, _lastName, _handle, _email, _gender,
						_location, min, max, pictureUrl);
					if (valuesChanged) {
						await FacebookHelper.SaveUser (_user);
					}
				}
			}
			catch (System.Exception exception)
			{
				ErrorHelper.LogException(exception);
			}
		}
	}
}
