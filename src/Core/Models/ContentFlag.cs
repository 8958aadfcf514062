/*
 * Maps a backend ContentFlag record to typed properties for the reporting user and the flagged
 * spec, read and written through the Parse accessors.
 */
using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// A user's report of a spec.
	/// </summary>
	[ParseClassName("ContentFlag")]
	public class ContentFlag : ParseObject
	{
		public ContentFlag ()
		{
		}

		[ParseFieldName ("createdBy")]
		public User CreatedBy {
			get { return GetProperty<User> ("CreatedBy"); }
			set { SetProperty<User> (value, "CreatedBy"); }
		}

		[ParseFieldName ("spec")]
		public Spec Spec {
			get { return GetProperty<Spec> ("Spec"); }
			set { SetProperty<Spec> (value, "Spec"); }
		}
	}
}
