/*
 * Extension methods that let Android screens act on feed posts: opening the detail or map screen,
 * building a shareable web address, choosing a display location, toggling votes, and recognizing
 * special posts by fixed ids. PostFeedItem overloads unwrap the inner IndexedPost and delegate to
 * it. Navigation hands the post to the target activity through that activity's static
 * PostToDisplay field before starting it. Vote toggles update the local PostCache and the post's
 * HasVoted flag before awaiting the VoteViewModel call.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Activity = Android.App.Activity;
using Android.Views.InputMethods;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Localized = Galratec.Common.Localized;

namespace Galratec.AndroidApp
{
	internal static class PostAndroidExtensions
	{
		public static void Show (this PostFeedItem post, Activity activity)
		{
			post.Post.Show (activity);
		}

		public static void Show (this IndexedPost post, Activity activity)
		{
			AnalyticsExtensions.SendEvent (Global.Instance.GATracker, "uiaction", "Content", "DetailedScreen");
			// PostToDisplay must be set before StartActivity, because the post reaches the new
			// screen through this static field.
			PostDetailActivity.PostToDisplay = post;
			activity.StartActivity (typeof(PostDetailActivity));
		}

		public static void ShowMap (this IndexedPost post, Activity activity)
		{
			AnalyticsExtensions.SendEvent (Global.Instance.GATracker, "uiaction", "Content", "DetailedMapScreen");
			PostDetailMapActivity.PostToDisplay = post;
			activity.StartActivity (typeof(PostDetailMapActivity));
		}

		public static string GetGalratecWebPageUrl (this Post post)
		{
			// With blank text, the title falls back to localized item 108 followed by the display
			// location. Every non-word character then becomes a hyphen, so "Hi there!" yields the
			// path segment "Hi-there-".
			string postText = String.IsNullOrWhiteSpace (post.Text) ? String.Format ("{1} {0}", GetDisplayLocation (post), Localized.GetLocaleItem (108)) : post.Text;
			string linkTitle = Regex.Replace (postText, @"\W", "-", RegexOptions.IgnoreCase);
			string webPageUrl = String.Format ("http://spark-posts.example/posts/{0}/{1}", post.ObjectId, linkTitle);

			return webPageUrl;
		}

		public static string GetGalratecWebPageUrl (this IndexedPost post)
		{
			string postText = String.IsNullOrWhiteSpace (post.Text) ? String.Format ("{1} {0}", GetDisplayLocation (post), Localized.GetLocaleItem (108)) : post.Text;
			string linkTitle = Regex.Replace (postText, @"\W", "-", RegexOptions.IgnoreCase);
			string webPageUrl = String.Format ("http://spark-posts.example/posts/{0}/{1}", post.Id, linkTitle);

			return webPageUrl;
		}

		public static string GetDisplayLocation (this Post post)
		{
			return (post.LocationName ?? post.Address);
		}

		/// <summary>
		/// Picks the first non-blank of place name, street and city, else the literal default. For
		/// example, no place, a blank street and a set city gives the city.
		/// </summary>
		public static string GetDisplayLocation (this IndexedPost post)
		{
			string location = "Spark";

			if (post.HasLocation ()) {
				location = post.Place.Name;
			} else if (!String.IsNullOrWhiteSpace (post.Location.Street)) {
				location = post.Location.Street;
			} else if (!String.IsNullOrWhiteSpace (post.Location.City)) {
				return post.Location.City;
			}

			return location;
		}

		public static bool HasLocation (this IndexedPost post)
		{
			return post.Place != null && !String.IsNullOrWhiteSpace (post.Place.Name);
		}

		public async static Task UpvoteIfNecessary (this IndexedPost post)
		{
			// Returns early when the post is already voted, so repeated taps do not count twice.
			// The cached count and the flag change before the server call is awaited.
			if (post.HasVoted == true) {
				return;
			}

			PostCache.UpdatePostForVote (post.Id, 1);
			post.HasVoted = true;

			var votes = ServiceContainer.Resolve<VoteViewModel> ();
			await votes.VoteForPost (post.Id);
		}

		public async static Task UnvoteIfNecessary (this IndexedPost post)
		{
			if (post.HasVoted == false) {
				return;
			}

			// Mirrors the upvote: the cached count drops by one and the flag clears before the
			// unvote request.
			PostCache.UpdatePostForVote (post.Id, -1);
			post.HasVoted = false;

			var votes = ServiceContainer.Resolve<VoteViewModel> ();
			await votes.UnVotePost (post.Id);
		}

		public static bool IsCurrentUserPoster (this IndexedPost post)
		{
			// Compares the signed-in user's object id with the creator's id.
			return UserViewModel.Current.User.ObjectId == post.CreatedBy.Id;
		}

		public static bool IsCurrentUserPoster (this PostFeedItem post)
		{
			return post.Post.IsCurrentUserPoster ();
		}

		public static bool IsInstructionalPost (this PostFeedItem post)
		{
			return post.Post.IsInstructionalPost ();
		}

		public static bool IsInstructionalPost (this IndexedPost post)
		{
			// Matches either of two fixed ids, while IsInstructionalTeleportPost below accepts
			// only the second.
			return String.Equals (post.Id, "0000000000") || string.Equals (post.Id, "99999999");
		}

		public static bool IsInstructionalTeleportPost (this PostFeedItem post)
		{
			return String.Equals (post.Post.Id, "99999999");
		}

		public static bool IsRefreshPost (this PostFeedItem post)
		{
			return String.Equals (post.Post.Id, "ZZZZZZZZ");
		}

		public static bool IsRefreshPost (this IndexedPost post)
		{
			return String.Equals (post.Id, "ZZZZZZZZ");
		}

		public static bool IsInstagramPost (this PostFeedItem post)
		{
			return String.Equals (post.Post.CreatedBy.Id, "1kfBCtqxBc");
		}
        
		public static Galratec.Core.Models.User GetParseUser (this PostFeedItem post)
		{
            var indexedPostCreator = post.Post.CreatedBy;
            // Only the id, handle and picture are copied from the creator, so other User members
            // keep their defaults.
            return new Core.Models.User
            {
                ObjectId = indexedPostCreator.Id,
                Handle = indexedPostCreator.Handle,
                ProfilePictureUrl = indexedPostCreator.Picture,
            };
        }

		public static ParseGeoPoint GetParseGeopoint (this PostFeedItem post)
		{
            return new ParseGeoPoint(post.Post.GeoPoint.Lat, post.Post.GeoPoint.Lon);
        }

		public static string GetPlaceNameOrStreet (this IndexedPost indexedPost)
		{
			// Unlike HasLocation, any non-null Place wins here, even when its name is blank.
			return (indexedPost.Place != null) ? indexedPost.Place.Name : indexedPost.Location.Street;
		}
	}
}
