/*
 * Looks up a post in PostCache by the intent's "PostId" extra, returning null when either the
 * extra or the cache entry is absent.
 */
using Galratec.Core.Models;
using Android.Content;

namespace Galratec.AndroidApp
{
	internal static class PostHelper
	{
		public static IndexedPost FromIntent (Intent intent)
		{
			IndexedPost post = null;

			var postId = intent.GetStringExtra ("PostId");

			if (postId != null) {
				var item = PostCache.GetPost (postId);

				post = item != null ? item.Post : null;
			}

			return post;
		}
	}
}
