using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// An entry of the activity history: who acted, and whom it affected.
	/// </summary>
	[ParseClassName("History")]
	public class History : ParseObject
	{
		public History ()
		{
		}

		[ParseFieldName ("initiator")]
		public User Initiator {
			get { return GetProperty<User> ("Initiator"); }
			set { SetProperty<User> (value, "Initiator"); }
		}

		[ParseFieldName ("affectedUser")]
		public User AffectedUser {
			get { return GetProperty<User> ("AffectedUser"); }
			set { SetProperty<User> (value, "AffectedUser"); }
		}
	}
}
