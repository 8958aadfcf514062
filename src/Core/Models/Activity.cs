using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// Something a user did: a post, a comment or a vote (ActionType "post", "comment" or "vote"). It
	/// is an entry of the History, so the history's loads give the activities.
	/// </summary>
	[ParseClassName("History")]
	public class Activity : History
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
