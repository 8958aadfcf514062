/*
 * Empties chosen spec-list caches through SpecCacheHelper. Each named method passes a fixed mix of
 * four flags to ClearCaches, which clears the my-open, my-completed, map and trending lists in
 * that order.
 */
using System;
using Galratec.Common;
using Galratec.Core.Helpers;

namespace Galratec.AndroidApp
{
	[Obsolete]
	public static class SpecCacheCleaner
	{
		public static void ClearForNewRequest()
		{
			ClearCaches(true, false, true, false);
		}

		public static void ClearForNewCompletion()
		{
			ClearCaches(false, true, true, false);
		}

		public static void ClearForNewRequestOrStandAloneSpec()
		{
			// Unlike the methods above, this keeps the map cache and clears trending instead.
			ClearCaches(true, true, false, true /*clearTrending*/);
		}

		public static void ClearForRequestVoteChange()
		{
			ClearCaches(true, false, false, false);
		}

		public static void ClearForCompletionVoteChange()
		{
			ClearCaches(false, true, false, false);
		}

		public static void ClearAll()
		{
			ClearCaches(true, true, true, true);
		}

		public static void ClearCaches(bool clearMyRequests, bool clearMyCompleted, bool clearMap, bool clearTrending)
		{
			string debugMessage = String.Empty;

			if (clearMyRequests)
			{
				SpecCacheHelper.EmptySpecListCache(SpecCacheHelper.SpecMyOpen);
				debugMessage += " MR |";
			}
			if (clearMyCompleted)
			{
				SpecCacheHelper.EmptySpecListCache(SpecCacheHelper.SpecMyCompleted);
				debugMessage += " MS |";
			}
			if (clearMap)
			{
				SpecCacheHelper.EmptySpecListCache(SpecCacheHelper.SpecMap);
				debugMessage += " MAP |";
			}
			if (clearTrending)
			{
				SpecCacheHelper.EmptySpecListCache(SpecCacheHelper.SpecTrendingFeed);
				debugMessage += " TRN |";
			}

		}
	}
}
