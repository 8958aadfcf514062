using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// A user's comment on a Post.
	/// </summary>
	[ParseClassName("Comment")]
	public class Comment : ParseObject
	{
		public Comment ()
		{
		}

		/// <summary>
		/// Call after CreatedBy is set: everyone can read, only the creator can write.
		/// </summary>
		public void SetAcl() {
			this.ACL = new ParseACL (CreatedBy) {
				PublicReadAccess = true,
				PublicWriteAccess = false
			};
		}

		[ParseFieldName ("post")]
		public Post Post {
			get { return GetProperty<Post> ("Post"); }
			set { SetProperty<Post> (value, "Post"); }
		}

		[ParseFieldName ("createdBy")]
		public User CreatedBy {
			get { return GetProperty<User> ("CreatedBy"); }
			set { SetProperty<User> (value, "CreatedBy"); }
		}

		[ParseFieldName ("text")]
		public string Text {
			get { return GetProperty<string> ("Text"); }
			set { SetProperty<string> (value, "Text"); }
		}
	}
}
