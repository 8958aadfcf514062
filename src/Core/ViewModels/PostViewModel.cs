/*
 * Wraps Parse SDK calls for posts and their comments, running each query, save or cloud function
 * call through TaskHelper.RunWithRetry. LoadPost stores the fetched post in the Post property, and
 * SavePost writes that same property back, so Post must be loaded or assigned before SavePost is
 * called. Trending feeds arrive from the GetTrendingFeed cloud function as a JSON string, which is
 * deserialized into HitResult records and mapped to PostFeedItem score and post pairs. The
 * overloads that take an id build a Post pointer with CreateWithoutData and delegate to the
 * Post-based versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Parse;
using Galratec.Core.Models;
using Galratec.Core.Helpers;
using Newtonsoft.Json;

namespace Galratec.Core.ViewModels
{
    public class PostViewModel : ViewModelBase<Post>
    {
        public PostViewModel()
            : base()
        {
        }

        public Post Post { get; set; }

        /// <summary>
        /// Pointer keys passed to Include, so the loaded post's creator comes back populated rather
        /// than as a bare pointer.
        /// </summary>
        private static readonly string[] AssociationProperties = new string[]
        {
            "createdBy"
        };

        /// <summary>
        /// Queries post from Id and associated createdBy.
        /// </summary>
        /// <param name="id">parameter identifies post.</param>
        /// <returns>Task</returns>
        public async Task LoadPost(string id)
        {
            // The query is wrapped in a local function and handed to the retry helper as a
            // delegate, which lets the helper start a new request on each attempt.
            Task<Post> task() => ParseExtensions.Include(new ParseQuery<Post>(), AssociationProperties)
                                                .GetAsync(id);                   
            Post = await TaskHelper.RunWithRetry(task); 
        }

        /// <summary>
        /// Saves post.
        /// </summary>
        /// <returns>Task</returns>
        public async Task SavePost()
        {
            // The post's ACL is set every time before the save request is issued.
            Post.SetAcl();
            Task task() => Post.SaveAsync();
            
            await TaskHelper.RunWithRetry(task);
        }

        /// <summary>
        /// Gets trending posts based on quality score.
        /// </summary>
        /// <param name="cancellationToken">Allow task to be cancelled.</param>
        /// <returns>Task</returns>
        public async Task<PostFeedItem[]> Trending(CancellationToken cancellationToken = default(CancellationToken))
        {
            Task<string> task() => ParseCloud.CallFunctionAsync<string>(
                     "GetTrendingFeed",
                     new Dictionary<string, object>(), cancellationToken);

            // This call passes an explicit retry count of 3, and the caller's token reaches both
            // the retry helper and the cloud call.
            var results = await TaskHelper.RunWithRetry(task, 3, cancellationToken);
            // Each hit's _Score and _Source become one feed item, kept in the order the cloud
            // function returned them.
            return JsonConvert.DeserializeObject<HitResult[]>(results)
                    .Select(x => { return new PostFeedItem { Score = x._Score, Post = x._Source }; })
                    .ToArray();
        }

        public async Task<PostFeedItem[]> Trending(double latitude, double longitude, string userId, int skip = 0, int take = 20, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The keys are the parameter names the cloud function reads; skip and take page the
            // feed, so skip 20 with take 20 asks for the second page of twenty.
            var parameters = new Dictionary<string, object>
            {
                { "lat", latitude },
                { "lon", longitude },
                { "userid", userId },
                { "skip", skip},
                { "take", take }
            };
            Task<string> task() => ParseCloud.CallFunctionAsync<string>("GetTrendingFeed", parameters, cancellationToken);

            var results = await TaskHelper.RunWithRetry(task, 3, cancellationToken);
            return JsonConvert.DeserializeObject<HitResult[]>(results)
                    .Select(x => { return new PostFeedItem { Score = x._Score, Post = x._Source }; })
                    .ToArray();
        }

        /// <summary>
        /// Adds a comment and saves.
        /// </summary>
        /// <param name="comment">Comment object returned.</param>
        /// <param name="post">Post object.</param>
        /// <returns>Task</returns>
        public async Task AddComment(Comment comment, Post post)
        {
            // The comment is linked to the post before the ACL is set and the comment is saved, so
            // the stored comment points at that post.
            comment.Post = post;
            comment.SetAcl();
            Task task() => comment.SaveAsync();
            await TaskHelper.RunWithRetry(task);
        }

        /// <summary>
        /// Adds a comment and saves.
        /// </summary>
        /// <param name="comment">Comment object returned.</param>
        /// <param name="postId">Post objectId.</param>
        /// <returns>Task</returns>
        public async Task AddComment(Comment comment, string postId)
        {
           // The pointer carries only the objectId, which is enough to link the comment without
           // fetching the post.
           await AddComment(comment, ParseObject.CreateWithoutData<Post>(postId));
        }


        public async Task<List<Comment>> GetCommentsForPost(Post post, int skip = 0, int limit = 10)
        {
            // Comments are sorted oldest first by createdAt, so skip 10 with limit 10 returns the
            // 11th to 20th comments, each with its creator included.
            async Task<List<Comment>> task() => (await new ParseQuery<Comment>().Include("createdBy")
                .WhereEqualTo("post", post)
                .OrderBy("createdAt")
                .Skip(skip)
                .Limit(limit)
                .FindAsync())
                .ToList();

            return await TaskHelper.RunWithRetry(task);
        }

        public async Task<List<Comment>> GetCommentsForPost(string postId, int skip = 0, int limit = 10)
        {
            return await GetCommentsForPost(ParseObject.CreateWithoutData<Post>(postId), skip, limit);         
        }
    }
    /// <summary>
    /// One search hit in the feed JSON; Json.NET binds these properties from the cloud function's
    /// result during Trending.
    /// </summary>
    public class HitResult
    {
        public HitResult() { }
        public double _Score { get; set; }
        public IndexedPost _Source { get; set; }
    }
}
