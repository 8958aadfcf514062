/*
 * Records a user's vote as a Parse object that links the voter to a Post, Spec or Submittal.
 * Validation requires only CreatedBy and none of the three targets, so any combination of them may
 * be set.
 */
using Galratec.Core.Helpers;
using Parse;
using System.ComponentModel.DataAnnotations;


namespace Galratec.Core.Models
{
	[ParseClassName("Vote")]
	public class Vote : ParseObject
	{
		public Vote ()
		{
		}

		[Required(ErrorMessage="Every vote needs to be by somebody!")]
		[ParseFieldName ("createdBy")]
		public User CreatedBy {
			get { return GetProperty<User> ("CreatedBy"); }
			set { SetProperty<User> (value, "CreatedBy"); }
		}

		[ParseFieldName("post")]
		public Post Post {
			get { return GetProperty<Post> ("Post"); }
			set { SetProperty<Post> (value, "Post"); }
		}

		[ParseFieldName("spec")]
		public Spec Spec {
			get { return GetProperty<Spec> ("Spec"); }
			set { SetProperty<Spec> (value, "Spec"); }
		}

		[ParseFieldName("submittal")]
		public Submittal Submittal {
			get { return GetProperty<Submittal> ("Submittal"); }
			set { SetProperty<Submittal> (value, "Submittal"); }
		}
	}
}
