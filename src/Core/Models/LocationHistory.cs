using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// A place a user has been, readable only by that user.
	/// </summary>
	[ParseClassName("LocationHistory")]
	public class LocationHistory : ParseObject
	{
		public LocationHistory ()
		{
		}

		[ParseFieldName ("createdBy")]
		public User CreatedBy {
			get { return GetProperty<User> ("CreatedBy"); }
			set { SetProperty<User> (value, "CreatedBy"); }
		}
	}
}
