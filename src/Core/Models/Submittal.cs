/*
 * A Submittal holds an image tied to a Spec and is stored as a Parse object, with each property
 * mapped to its server field through GetProperty and SetProperty. SetDefaults puts it in the
 * submitted state with zero votes. SetAcl gives its creator write access and everyone read access,
 * so CreatedBy must be set before SetAcl is called.
 */
using Galratec.Core.Helpers;
using Parse;
using System;
using System.ComponentModel.DataAnnotations;


namespace Galratec.Core.Models
{
	[ParseClassName("Submittal")]
	public class Submittal : ParseObject
	{
		public Submittal ()
		{
		}

		public void SetDefaults ()
		{
			Status = StatusOptions.Submitted;
			VoteCount = 0;
		}

		public void SetAcl() {
			this.ACL = new ParseACL (CreatedBy) {
				PublicReadAccess = true,
				PublicWriteAccess = false
			};
		}

		[Required(ErrorMessage="Every Submittal needs to be created by somebody!")]
		[ParseFieldName ("createdBy")]
		public User CreatedBy {
			get { return GetProperty<User> ("CreatedBy"); }
			set { SetProperty<User> (value, "CreatedBy"); }
		}

		[ParseFieldName ("creatorRatingSnapshot")]
		public double CreatorRatingSnapshot {
			get { return GetProperty<double> ("CreatorRatingSnapshot"); }
			set { SetProperty<double> (value, "CreatorRatingSnapshot"); }
		}

		/// <summary>
		/// Validation requires the linked Spec, and a Spec's AcceptedSubmittal can point back at a
		/// submittal.
		/// </summary>
		[Required(ErrorMessage="An associated Spec is required")]
		[ParseFieldName ("spec")]
		public Spec Spec {
			get { return GetProperty<Spec> ("Spec"); }
			set { SetProperty<Spec> (value, "Spec"); }
		}

		/// <summary>
		/// Notes longer than 100 characters fail validation.
		/// </summary>
		[StringLength(100, ErrorMessage="Notes are limited to 100 characters")]
		[ParseFieldName ("notes")]
		public string Notes {
			get { return GetProperty<string> ("Notes"); }
			set { SetProperty<string> (value, "Notes"); }
		}

		/// <summary>
		/// Image is required by validation, while MediumImage and Thumbnail below are optional and
		/// may be null.
		/// </summary>
		[Required(ErrorMessage="A an image is required for a submission")]
		[ParseFieldName ("image")]
		public ParseFile Image {
			get { return GetProperty<ParseFile>("Image"); }
			set { SetProperty<ParseFile>(value, "Image"); }
		}

		[ParseFieldName ("mediumImage")]
		public ParseFile MediumImage {
			get { return GetProperty<ParseFile>("MediumImage"); }
			set { SetProperty<ParseFile>(value, "MediumImage"); }
		}

		[ParseFieldName ("thumbnail")]
		public ParseFile Thumbnail {
			get { return GetProperty<ParseFile>("Thumbnail"); }
			set { SetProperty<ParseFile>(value, "Thumbnail"); }
		}

		[ParseFieldName ("voteCount")]
		public int VoteCount {
			get { return GetProperty<int>("VoteCount"); }
			set { SetProperty<int>(value, "VoteCount"); }
		}

		[ParseFieldName ("voteLevel")]
		public int VoteLevel {
			get { return GetProperty<int>("VoteLevel"); }
			set { SetProperty<int>(value, "VoteLevel"); }
		}

		[ParseFieldName ("status")]
		public string Status {
			get { return GetProperty<string>("Status"); }
			set { SetProperty<string>(value, "Status"); }
		}

		/// <summary>
		/// This is non-nullable, so an unset field reads as DateTime's default value rather than
		/// null, unlike Spec.LastEventAt.
		/// </summary>
		[ParseFieldName ("finalizedAt")]
		public DateTime FinalizedAt {
			get { return GetProperty<DateTime>("FinalizedAt"); }
			set { SetProperty<DateTime>(value, "FinalizedAt"); }
		}
	}
}
