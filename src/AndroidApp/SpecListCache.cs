/*
 * Maps spec ids to a submittal handle and picture bytes, held in memory per instance; the indexer
 * returns null for unknown ids.
 */
using System.Collections.Generic;
using System.Linq;
using Galratec.Core.Helpers;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
	internal class SpecListCache 
	{
        IDictionary<string, SpecListCacheItem> cacheItems = new Dictionary<string, SpecListCacheItem>();

		public SpecListCacheItem this[string specId]
		{
			get 
			{
				SpecListCacheItem result = null;
                if (cacheItems.Keys.Contains(specId))
                {
                    result = cacheItems[specId];
                }
			    return result;
			}
		}
        

        public void Add(string specId, string submittalHandle, byte[] submittalPictureBitmap)
        {
            // A call with a null id or a null picture is dropped silently, while a null handle is
            // allowed. A repeated id replaces the earlier entry.
            if ((specId == null) || (submittalPictureBitmap == null))
            {
                return;
            }
            cacheItems[specId] = new SpecListCacheItem { SubmittalHandle = submittalHandle, SubmittalPictureBitmap = submittalPictureBitmap };
        }

		
	}

	internal class SpecListCacheItem
	{
		public string SubmittalHandle { get; set; }
		public byte[] SubmittalPictureBitmap { get; set; }
	}
}
