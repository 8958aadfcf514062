/*
 * Caches each spec's vote count and whether the user voted, in a thread-safe dictionary keyed by a
 * spec id. Status-aware keys use the accepted submittal's id for a closed spec and the spec's own
 * id otherwise, so Add and Find reach the same entry only when both pass the same isStatusAware
 * value. Add with counts updates an existing VoteInfo in place. CreateCopy gives a separate
 * snapshot.
 */
using System.Collections.Concurrent;
using Galratec.Core.Models;
using Galratec.Core.Helpers;

namespace Galratec.AndroidApp
{
    /// <summary>
    /// Caches Spec vote count and hasVoted statuses
    /// </summary>
    public static class VoteCache
    {

        static ConcurrentDictionary<string, VoteInfo> cache = new ConcurrentDictionary<string, VoteInfo>();

        public static void Clear()
        {
            cache.Clear();           
        }

        public static int Count { get { return cache == null ? 0 : cache.Count; } }

        public static void LogEntries()
        {
            foreach (var entry in cache)
            {
                var info = entry.Value;
                LogHelper.Debug(string.Format("VoteCache entry key={0} HasVoted={1} VoteCount={2}", entry.Key, info.HasVoted, info.VoteCount));
            }
        }

        public static void Add(Spec spec, int voteCount, bool hasVoted, bool isStatusAware = true)
        {
            var key = isStatusAware ? GetKeyForStatus(spec) : spec.ObjectId;

            VoteInfo info;
            // The existing object is changed rather than replaced, so any VoteInfo returned
            // earlier by Find shows the new values.
            if (cache.TryGetValue(key, out info))
            {
                LogHelper.Debug(string.Format("Insert - Spec:{0}  HasVoted:{1}  Count:{2}", spec.ObjectId, hasVoted, voteCount));
                info.VoteCount = voteCount;
                info.HasVoted = hasVoted;
            }
            else
                Add(spec, new VoteInfo{ VoteCount = voteCount, HasVoted = hasVoted }, isStatusAware);
        }

        public static void Add(Spec spec, VoteInfo voteInfo, bool isStatusAware = true)
        {
            LogHelper.Debug(string.Format("add - Spec:{0}  HasVoted:{1}  Count:{2}", spec.GetLogInfo(), voteInfo.HasVoted, voteInfo.VoteCount));

            var key = isStatusAware ? GetKeyForStatus(spec) : spec.ObjectId;
            // Stores the caller's own object, replacing any entry under the key, so the caller's
            // later changes to it also show in the cache.
            cache[key] = voteInfo;
        }

        public static VoteInfo Find(Spec spec, bool isStatusAware = true)
        {
            var key = isStatusAware ? GetKeyForStatus(spec) : spec.ObjectId;
            VoteInfo result;
            cache.TryGetValue(key, out result);

          
            if (result != null && result.VoteCount == 0 && result.HasVoted)
            {
                // *** This is for testing caching problem - should NEVER happen since status aware lookups are for closed and all votes are added at this point!!
                LogHelper.Debug(string.Format("**Find(unexpected) Spec:{0}  HasVoted:{1}, VoteCount:{2}", spec.GetLogInfo(), result.HasVoted, result.VoteCount));
            }


            return result;
        }

        static string GetKeyForStatus(Spec spec)
        {
            // For example, a closed spec whose accepted submittal has id S is keyed by S, so its
            // votes are the submittal's.
            var result = spec.IsStatusClosed() ? spec.AcceptedSubmittal.ObjectId : spec.ObjectId;
            return result; 
        }

    }

    /// <summary>
    /// Cached info about the spec (either a request or submittal) : keyed by the ObjectId of the spec or the acceptedsubmittal (if completed)
    /// </summary>
    public class VoteInfo
    {
        public VoteInfo() { }
        public int VoteCount { get; set; }
        public bool HasVoted { get; set; }
        
        public VoteInfo CreateCopy()
        {
            // MemberwiseClone copies both value properties, so the copy changes independently of
            // the cached object.
            return this.MemberwiseClone() as VoteInfo;
        }
    }
}
