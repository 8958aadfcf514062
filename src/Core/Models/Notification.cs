/*
 * Maps a backend Notification record to typed properties for target, initiator, read state and
 * message. Each property passes its own name to GetProperty and SetProperty, and the attribute
 * gives the stored field name.
 */
using System;
using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// A message to one user (the target) about what another user (the initiator) did.
	/// </summary>
	[ParseClassName("Notification")]
	public class Notification : ParseObject
	{
		public Notification ()
		{
		}

		[ParseFieldName ("target")]
		public User Target {
			get { return GetProperty<User> ("Target"); }
			set { SetProperty<User> (value, "Target"); }
		}

		[ParseFieldName ("initiator")]
		public User Initiator {
			get { return GetProperty<User> ("Initiator"); }
			set { SetProperty<User> (value, "Initiator"); }
		}

		[ParseFieldName ("hasRead")]
		public bool HasRead {
			get { return GetProperty<bool> ("HasRead"); }
			set { SetProperty<bool> (value, "HasRead"); }
		}

		/// <summary>
		/// Nullable, so an unread notification can hold no read time; HasRead is stored separately,
		/// and nothing here keeps the two in step.
		/// </summary>
		[ParseFieldName ("readAt")]
		public DateTime? ReadAt {
			get { return GetProperty<DateTime?> ("ReadAt"); }
			set { SetProperty<DateTime?> (value, "ReadAt"); }
		}

		[ParseFieldName ("message")]
		public string Message {
			get { return GetProperty<string> ("Message"); }
			set { SetProperty<string> (value, "Message"); }
		}
	}
}
