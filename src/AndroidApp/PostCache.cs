/*
 * Keeps one in-memory list of feed posts shared across the app, with inserted posts placed first,
 * and lets callers patch a post's vote or comment counts by id. InsertPost raises a one-shot flag
 * that GetAndClearDidInsertNewPost reads and resets, so only the first reader after an insert sees
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
    public static class PostCache
    {
        public static List<PostFeedItem> Posts = new List<PostFeedItem>();

        private static bool _didInsertNewPost;
        private static PostFeedItem _insertedPost;

        public static bool GetAndClearDidInsertNewPost()
        {
            var result = _didInsertNewPost;
            _didInsertNewPost = false;
            return result;
        }

        public static PostFeedItem GetPost(string postId)
        {
            // Ids match ignoring case; returns null when absent and the first match when ids
            // repeat.
            return Posts.FirstOrDefault(x => string.Equals(x.Post.Id, postId, StringComparison.OrdinalIgnoreCase));  
        }

        public static void UpdatePostForVote(string postId, int delta)
        {
            var post = GetPost(postId);
            if (post == null) return;
            post.Post.VoteCount += delta;
            // HasVoted becomes true only for a delta of exactly 1; a delta of -1 lowers the count
            // and clears it.
            post.Post.HasVoted = delta == 1;
        }

		public static void UpdatePostForComment(string postId)
		{
			var post = GetPost(postId);
			if (post == null) return;
			post.Post.CommentCount += 1;
		}

		public static void InsertPost(PostFeedItem item)
        {
            _didInsertNewPost = true;
            _insertedPost = item;
            Posts.Insert(0, item); // At the beginning
        }

        public static void AssureInsertedPostIsLoaded()
        {
            if (_insertedPost == null) return;
            _insertedPost = null;
        }

        public static void Clear()
        {
            // Replaces the list instead of emptying it, so references to the old list keep their
            // items; the insert flag is left as is.
            Posts = new List<PostFeedItem>();
        }
    }
}
