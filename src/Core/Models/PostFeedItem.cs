/*
 * Pairs an indexed post with a numeric score for feed lists.
 */
namespace Galratec.Core.Models
{
	public class PostFeedItem {
		public PostFeedItem () {
		}

		public double Score { get;set; }
		public IndexedPost Post { get;set; }
	}
}
