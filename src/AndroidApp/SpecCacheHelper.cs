/*
 * Stores spec lists with their votes under fixed string keys in a generic static cache whose
 * entries expire after half an hour. SpecCacheHelper wraps SimpleCache<SpecCacheItem>:
 * CacheSpecList stores and returns a new item, GetSpecList returns it while fresh or null
 * otherwise, and EmptySpecListCache blanks a key. SimpleCache keeps a separate dictionary for each
 * type argument T, and each entry is stamped with local-clock ticks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Galratec.Common;
using Galratec.Core.Helpers;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
	[Obsolete]
	public static class SpecCacheHelper
	{
		
		public const string SpecTrendingFeed = "specfeed";
		public const string SpecNewestFeed = "specnewestfeed";
		public const string SpecMyOpen = "myopenspecs";
		public const string SpecMyCompleted = "mycompletedspecs";
		public const string SpecMap = "mapspecs";

	    public static SpecCacheItem GetSpecList(string key)
	    {
	        return SimpleCache<SpecCacheItem>.GetIfAvailable(key);
	    }
		
		public static SpecCacheItem CacheSpecList(string key, IList<Spec> specs, IList<Vote> votes)
		{
			var cacheItem = new SpecCacheItem
			{
				Specs = specs,
				Votes = votes
			};

		    SimpleCache<SpecCacheItem>.Set(key, cacheItem);

			return cacheItem;
		}

		[Obsolete]
		public static void EmptySpecListCache(string key)
		{
		    SimpleCache<SpecCacheItem>.ClearKey(key);
		}
	}

    public static class SimpleCache<T>
    {
        internal sealed class CacheItem<TItem>
        {
            public TItem Value { get; set; }
            public long Created { get; set; }
        }

        #region Fields

        /// <summary>
        /// 1800 seconds is 30 minutes; an entry aged 1799 s is returned, one aged 1800 s is not.
        /// </summary>
        private const int MaxCacheLengthInSeconds = 1800;
        private static ConcurrentDictionary<string, CacheItem<T>> _cache = new ConcurrentDictionary<string, CacheItem<T>>();

        #endregion Fields

        #region Public Methods

        public static void ClearKey(string key)
        {
            
            if (_cache.ContainsKey(key))
            {
                // Stores null instead of removing the key, and GetIfAvailable's null check then
                // treats the key as missing. A key that is not present is left alone.
                _cache[key] = null;
            }
        }

        public static T GetIfAvailable(string key)
        {
            CacheItem<T> item;
            if (_cache.TryGetValue(key, out item) && item != null)
            {
                // Ticks are 100 ns units, so entries 9,000,000,000 ticks apart are 900 seconds
                // old.
                var age = System.TimeSpan.FromTicks(System.DateTime.Now.Ticks - item.Created).TotalSeconds;
                if (age < MaxCacheLengthInSeconds)
                {
                    return item.Value;
                }
            }
            return default(T);
        }

        public static void Set(string key, T item)
        {
            // Overwrites any entry under the key, which resets its age to zero.
            _cache[key] = new CacheItem<T>
            {
                Value = item,
                Created = System.DateTime.Now.Ticks
            };   
        }

        #endregion Public Methods
    }
}
