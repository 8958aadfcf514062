using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// Something a user did: a post, a comment or a vote (ActionType "post", "comment" or "vote").
	/// </summary>
	[ParseClassName("Activity")]
	public class Activity : ParseObject
	{
		public Activity ()
		{
		}

		[ParseFieldName ("actionType")]
		public string ActionType {
			get { return GetProperty<string> ("ActionType"); }
			set { SetProperty<string> (value, "ActionType"); }
		}

		[ParseFieldName ("comment")]
		public Comment Comment {
			get { return GetProperty<Comment> ("Comment"); }
			set { SetProperty<Comment> (value, "Comment"); }
		}

		[ParseFieldName ("post")]
		public Post Post {
			get { return GetProperty<Post> ("Post"); }
			set { SetProperty<Post> (value, "Post"); }
		}
	}
}
