/*
 * A Spec is a question or request stored as a Parse object. Each property reads and writes its
 * server field through GetProperty and SetProperty, and the data-annotation attributes state what
 * validation checks. A new spec gets its starting values from SetDefaults and its permissions from
 * SetAcl, which needs CreatedBy to be set first. AcceptedSubmittal and AcceptedUser link it to a
 * Submittal and a User.
 */
using System.Collections.Generic;
using Galratec.Core.Helpers;
using Parse;
using System.ComponentModel.DataAnnotations;
using System;


namespace Galratec.Core.Models
{
	[ParseClassName("Spec")]
	public class Spec : ParseObject
	{
		public Spec ()
		{
		}

		/// <summary>
		/// Puts a fresh spec in the open state with public access and zero votes. It overwrites any
		/// values already set, so call it before filling in other fields.
		/// </summary>
		public void SetDefaults ()
		{
			Status = StatusOptions.Open;
			Access = AccessOptions.Public;
			VoteCount = 0;
		}

		/// <summary>
		/// The ACL owner is CreatedBy: that user can read and write, and everyone else can only
		/// read. CreatedBy must therefore be assigned before this is called.
		/// </summary>
		public void SetAcl() {
			this.ACL = new ParseACL (CreatedBy) {
				PublicReadAccess = true,
				PublicWriteAccess = false
			};
		}

		/// <summary>
		/// Validation rejects a missing title and any title longer than 70 characters; for example,
		/// a 71-character title fails.
		/// </summary>
		[Required (ErrorMessage = "You must enter a question")]
		[StringLength(70, ErrorMessage="Question must be 70 characters or less")]
		[ParseFieldName ("title")]
		public string Title {
			// The string argument names the C# property, which Parse maps to the field given in
			// ParseFieldName. It must match the property name, so renaming one without the other
			// breaks the mapping.
			get { return GetProperty<string> ("Title"); }
			set { SetProperty<string> (value, "Title"); }
		}

		[Required(ErrorMessage="Every Spec needs to be created by somebody!")]
		[ParseFieldName ("createdBy")]
		public User CreatedBy {
			get { return GetProperty<User> ("CreatedBy"); }
			set { SetProperty<User> (value, "CreatedBy"); }
		}

		[ParseFieldName ("lastEventAt")]
		public DateTime? LastEventAt {
			// Nullable, so a missing field reads as null rather than as a default date.
			get { return GetProperty<DateTime?> ("LastEventAt"); }
			set { SetProperty<DateTime?> (value, "LastEventAt"); }
		}

		[GeoPointNotEmpty (ErrorMessage = "Location Required")]
		[ParseFieldName ("geoPoint")]
		public ParseGeoPoint GeoPoint {
			get { return GetProperty<ParseGeoPoint> ("GeoPoint"); }
			set { SetProperty<ParseGeoPoint> (value, "GeoPoint"); }
		}

		[ParseFieldName ("address")]
		public string Address {
			get { return GetProperty<string> ("Address"); }
			set { SetProperty<string> (value, "Address"); }
		}

		[ParseFieldName ("locationId")]
		public string LocationId {
			get { return GetProperty<string> ("LocationId"); }
			set { SetProperty<string> (value, "LocationId"); }
		}

		[ParseFieldName ("locationName")]
		public string LocationName {
			get { return GetProperty<string> ("LocationName"); }
			set { SetProperty<string> (value, "LocationName"); }
		}

		[ParseFieldName ("locationTypes")]
		public IList<string> LocationTypes {
			get { return GetProperty<IList<string>> ("LocationTypes"); }
			set { SetProperty<IList<string>> (value, "LocationTypes"); }
		}

		/// <summary>
		/// Instructions may be left empty, but more than 140 characters fails validation.
		/// </summary>
		[StringLength(140, ErrorMessage="Instructions are limited to 140 characters")]
		[ParseFieldName ("instructions")]
		public string Instructions {
			get { return GetProperty<string> ("Instructions"); }
			set { SetProperty<string> (value, "Instructions"); }
		}

		[ParseFieldName ("cameraMagneticHeading")]
		public int CameraMagneticHeading {
			get { return GetProperty<int> ("CameraMagneticHeading"); }
			set { SetProperty<int> (value, "CameraMagneticHeading"); }
		}

		[ParseFieldName("points")]
		public double Points {
			get { return GetProperty<double>("Points"); }
			set { SetProperty<double>(value, "Points"); }
		}

		[ParseFieldName("commentCount")]
		public int CommentCount {
			get { return GetProperty<int>("CommentCount"); }
			set { SetProperty<int>(value, "CommentCount"); }
		}

		[ParseFieldName("voteCount")]
		public int VoteCount {
			get { return GetProperty<int>("VoteCount"); }
			set { SetProperty<int>(value, "VoteCount"); }
		}

		[ParseFieldName ("voteLevel")]
		public int VoteLevel {
			get { return GetProperty<int>("VoteLevel"); }
			set { SetProperty<int>(value, "VoteLevel"); }
		}

		/// <summary>
		/// Holds one of the StatusOptions strings; SetDefaults starts it at open.
		/// </summary>
		[ParseFieldName("status")]
		public string Status {
			get { return GetProperty<string> ("Status"); }
			set { SetProperty<string> (value, "Status"); }
		}

		[ParseFieldName("hidden")]
		public bool Hidden {
			get {return GetProperty<bool> ("Hidden"); }
			set {SetProperty<bool> (value, "Hidden"); }
		}

		[ParseFieldName ("access")]
		public string Access {
			get { return GetProperty<string> ("Access"); }
			set { SetProperty<string> (value, "Access"); }
		}

		[ParseFieldName ("requestType")]
		public string RequestType {
			get { return GetProperty<string> ("RequestType"); }
			set { SetProperty<string> (value, "RequestType"); }
		}

		[ParseFieldName ("acceptedSubmittal")]
		public Submittal AcceptedSubmittal {
			get { return GetProperty<Submittal> ("AcceptedSubmittal"); }
			set { SetProperty<Submittal> (value, "AcceptedSubmittal"); }
		}

		[ParseFieldName ("acceptedUser")]
		public User AcceptedUser {
			get { return GetProperty<User> ("AcceptedUser"); }
			set { SetProperty<User> (value, "AcceptedUser"); }
		}


		/// <summary>
		/// These are the values RequestType is expected to hold, but the field is a plain string
		/// and accepts any value.
		/// </summary>
		public static class RequestTypes {
			public static string Normal = "normal";
			public static string Standalone = "standalone";
		}
	}
}
