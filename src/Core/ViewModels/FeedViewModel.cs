/*
 * Builds Parse queries for feeds of specs and submittals and stores each loaded page in the public
 * Specs or Submittals list, which callers read after awaiting a load. Every query excludes specs
 * whose hidden field is true, and each load replaces the list instead of appending to it, so a
 * caller that pages must merge pages itself. Some methods wrap their query in
 * TaskHelper.RunWithRetry with 3 as its last argument and fall back to an empty list when it
 * yields null. The others await FindAsync directly, so any failure reaches the caller. The count
 * methods use the same filters as their matching loads, with no sorting or paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Galratec.Core.Models;
using Parse;
using Galratec.Core.Helpers;
using ParseExtensions = Galratec.Core.Helpers.ParseExtensions;

namespace Galratec.Core.ViewModels
{
	public class FeedViewModel : ViewModelBase<ParseObject>
	{
		/// <summary>
		/// Recent feeds sort on this field first. Trending feeds sort on points first and use this
		/// field only to break ties.
		/// </summary>
		private const string RecencySortColumn = "lastEventAt";
		
		/// <summary>
		/// These pointer fields are passed to ParseExtensions.Include so that related objects come
		/// back with each result. The in-memory sorts below read spec.AcceptedSubmittal.CreatedAt,
		/// so they depend on acceptedSubmittal being among these fields.
		/// </summary>
		private static readonly String[] AssociationProperties = { "createdBy", "acceptedSubmittal", "acceptedUser" };
		
		/// <summary>
		/// This stays null until a spec load finishes. After that, each spec load, including the
		/// submittal-based ones below, replaces it with a new list.
		/// </summary>
		public IList<Spec> Specs;
		public IList<Submittal> Submittals;

	    public FeedViewModel()
		{
		}

        public async Task LoadRecentSpecs(int skip = 0, int limit = 10)
        {
            // Filtering with not-equal-to-true instead of equal-to-false keeps specs that have no
            // hidden field at all.
            var specs = (await ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                             .WhereNotEqualTo("hidden", true)
                             .OrderByDescending(RecencySortColumn)
                             .Skip(skip)
                             .Limit(limit)
                             .FindAsync());

            // There is no null check on this path. A failed FindAsync throws here and leaves Specs
            // unchanged.
            Specs = specs.ToList();
        }

        /// <summary>
        /// Results are ordered by points, highest first. For example, of two specs with 5 points
        /// each, the one with the later lastEventAt comes first.
        /// </summary>
        public async Task LoadTrendingSpecs(int skip = 0, int limit = 10)
	    {
            var specs =
                await TaskHelper.RunWithRetry(
                    () =>
                        ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                            .WhereNotEqualTo("hidden", true)
                            .OrderByDescending("points").ThenByDescending(RecencySortColumn)
                            .Skip(skip)
                            .Limit(limit)
                            .FindAsync(), 3);

	        // If the retry helper yields null, Specs becomes an empty list rather than null, so
	        // consumers can enumerate it without a check.
	        Specs = specs != null ? specs.ToList() : new List<Spec>();
		}

        /// <summary>
        /// The radius is in miles and is converted with ParseGeoDistance.FromMiles. The default of
        /// 10 limits results to specs whose geoPoint is within 10 miles of location.
        /// </summary>
        public async Task LoadNearbyTrendingSpecs(ParseGeoPoint location, double distanceInMiles = 10, int skip = 0, int limit = 10)
        {
            var specs =
                await TaskHelper.RunWithRetry(
                    () =>
                        ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                            .WhereWithinDistance("geoPoint", location, ParseGeoDistance.FromMiles(distanceInMiles))
                            .WhereNotEqualTo("hidden", true)
                            .OrderByDescending("points").ThenByDescending(RecencySortColumn)
                            .Skip(skip)
                            .Limit(limit)
                            .FindAsync(), 3);

            Specs = specs != null ? specs.ToList() : new List<Spec>();
        }

        /// <summary>
        /// This counts matches for LoadNearbyTrendingSpecs using the same radius and hidden filter.
        /// It applies no skip or limit, so the count is the total number of matches and not the
        /// size of one page.
        /// </summary>
        public async Task<int> CountNearbyTrendingSpecs(ParseGeoPoint location, double distanceInMiles = 10)
        {
            return
                await TaskHelper.RunWithRetry(
                    () =>
                        ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                            .WhereNotEqualTo("hidden", true)
                            .WhereWithinDistance("geoPoint", location, ParseGeoDistance.FromMiles(distanceInMiles))
                            .CountAsync(), 3);
        }

        /// <summary>
        /// This matches locationId exactly. It does not use a geographic search, so specs without a
        /// locationId never match.
        /// </summary>
        public async Task LoadTrendingSpecsAtLocation(string locationId, int skip = 0, int limit = 10)
        {
            var specs =
                await TaskHelper.RunWithRetry(
                    () =>
                        ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                            .WhereEqualTo("locationId", locationId)
                            .WhereNotEqualTo("hidden", true)
                            .OrderByDescending("points").ThenByDescending(RecencySortColumn)
                            .Skip(skip)
                            .Limit(limit)
                            .FindAsync(), 3);

            Specs = specs != null ? specs.ToList() : new List<Spec>();
        }

        /// <summary>
        /// This gives the total number of matches for LoadTrendingSpecsAtLocation, ignoring paging.
        /// </summary>
        public async Task<int> CountTrendingSpecsAtLocation(string locationId)
        {
            return
                await TaskHelper.RunWithRetry(
                    () =>
                        ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                            .WhereEqualTo("locationId", locationId)
                            .WhereNotEqualTo("hidden", true)
                            .CountAsync(), 3);
        }

        /// <summary>
        /// The box is given by its south-west and north-east corners, in that argument order.
        /// </summary>
        public async Task LoadTrendingSpecsWithinGeoBox(ParseGeoPoint southWest, ParseGeoPoint northEast, int skip = 0,
            int limit = 10)
        {
            var specs =
                await TaskHelper.RunWithRetry(
                    () =>
                        ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                            .WhereWithinGeoBox("geoPoint", southWest, northEast)
                            .WhereNotEqualTo("hidden", true)
                            .OrderByDescending("points").ThenByDescending(RecencySortColumn)
                            .Skip(skip)
                            .Limit(limit)
                            .FindAsync(), 3);

            Specs = specs != null ? specs.ToList() : new List<Spec>();
        }

		/// <summary>
		/// WhereNear sets no distance limit, so this page can hold specs at any distance from
		/// location.
		/// </summary>
		public async Task LoadRecentNearbySpecs(ParseGeoPoint location, int skip = 0, int limit = 10)
		{
            var specs = (await ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
		                     .WhereNear("geoPoint", location)
                             .WhereNotEqualTo("hidden", true)
			                     .OrderByDescending(RecencySortColumn)
			                     .Skip(skip)
			                     .Limit(limit)
			                     .FindAsync());

            Specs = specs.ToList();
		}

        /// <summary>
        /// This uses the same box filter as LoadTrendingSpecsWithinGeoBox but orders the results by
        /// recency alone.
        /// </summary>
        public async Task LoadRecentSpecsInGeobox(ParseGeoPoint southwest, ParseGeoPoint northEast, int skip = 0,
            int limit = 10)
        {
            var specs = (await ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                .WhereWithinGeoBox("geoPoint", southwest, northEast)
                .WhereNotEqualTo("hidden", true)
                .OrderByDescending(RecencySortColumn)
                .Skip(skip)
                .Limit(limit)
                .FindAsync());

            Specs = specs.ToList();
        }

		/// <summary>
		/// The subquery limits results to submittals whose spec pointer refers to a spec that is
		/// not hidden. Results are ordered by updatedAt, unlike the spec feeds, which use
		/// lastEventAt.
		/// </summary>
		public async Task LoadRecentSubmittals(int skip = 0, int limit = 10)
		{
		    // This fills Submittals, not Specs. It is the only method in this class that does so.
		    var submittals = (await ParseExtensions.Include(new ParseQuery<Submittal>(), AssociationProperties)
		        .WhereMatchesQuery<Spec>(
		            "spec",
		            new ParseQuery<Spec>().WhereNotEqualTo("hidden", true)
		        ).OrderByDescending("updatedAt")
		        .Skip(skip)
		        .Limit(limit)
		        .FindAsync());

		    Submittals = submittals.ToList();
		}

	    public async Task LoadMyRecentVotedSpecs(string userId, int skip = 0, int limit = 10)
	    {
	        var user = ParseUser.CreateWithoutData<ParseUser>(userId);
	        // WhereExists("spec") makes sure each vote has a spec pointer, so v.Spec.ObjectId
	        // below never reads a missing pointer. These votes are fetched before the spec query
	        // and are not paged.
	        var myVotesQuery = new ParseQuery<Vote>()
	            .WhereEqualTo("createdBy", user)
	            .WhereExists("spec");

	        // Matches specs that one of the user's votes points at; together with mySpecs this lists
	        // specs the user made or voted on.
	        var ids = (await myVotesQuery.FindAsync()).Select(v => v.Spec.ObjectId).ToList();
	        var myVotedSpecs = new ParseQuery<Spec>().WhereContainedIn("objectId", ids);
	        var mySpecs = new ParseQuery<Spec>().WhereEqualTo("createdBy", user);
	        // The hidden filter, sort and paging apply to the combined result of both subqueries.
	        // Each subquery only selects which specs can appear.
	        var specs = (await TaskHelper.RunWithRetry(
	            () =>
	                ParseExtensions.Include(new ParseQuery<Spec>().Or(new[] { mySpecs, myVotedSpecs }),
	                    AssociationProperties)
	                    .WhereNotEqualTo("hidden", true)
	                    .OrderByDescending(RecencySortColumn)
	                    .Skip(skip)
	                    .Limit(limit)
	                    .FindAsync(), 3));

	        Specs = specs != null ? specs.ToList() : new List<Spec>();
	    }

        /// <summary>
        /// Paging applies to the user's submittals, not to the specs. For example, skip 10 and
        /// limit 10 select the user's 11th to 20th submittals by createdAt. The method then loads
        /// the specs whose accepted submittal is one of those, so a page can hold fewer specs than
        /// limit.
        /// </summary>
        public async Task LoadMyRecentVotedSubmittals(string userId, int skip = 0, int limit = 10)
        {
            var user = ParseUser.CreateWithoutData<ParseUser>(userId);

            var myVotesQuery = new ParseQuery<Vote>()
                .WhereEqualTo("createdBy", user)
                .WhereExists("submittal");

            // WhereExists("submittal") makes sure each vote has a submittal pointer before its
            // ObjectId is read.
            var ids = (await myVotesQuery.FindAsync()).Select(v => v.Submittal.ObjectId).ToList();
            var votedSubmittals = new ParseQuery<Submittal>().WhereContainedIn("objectId", ids);

            var mySubmittals = new ParseQuery<Submittal>().WhereEqualTo("createdBy", user);

            var submittals = new ParseQuery<Submittal>().Or(new[] { mySubmittals, votedSubmittals })
                .OrderByDescending("createdAt")
                .Skip(skip)
                .Limit(limit);

            // This spec query has no ordering or limit of its own. It returns every non-hidden
            // spec whose acceptedSubmittal matches the paged submittal query.
            var specs = (await TaskHelper.RunWithRetry(
                        () =>
                          ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                              .WhereMatchesQuery<Submittal>("acceptedSubmittal", submittals)
                              .WhereNotEqualTo("hidden", true)
                              .FindAsync(), 3));

            var specsList = (specs != null ? specs.ToList() : new List<Spec>());

            // The server returns these specs unordered, so they are sorted here in memory, newest
            // accepted submittal first.
            Specs =
                specsList.OrderByDescending(spec => spec.AcceptedSubmittal.CreatedAt).ToList();
        }

        /// <summary>
        /// This combines specs the user created with specs where the user is acceptedUser. The
        /// hidden filter sits inside each subquery, not on the outer query.
        /// </summary>
        public async Task LoadMyRecentSpecsAndSubmittals(string userId, int skip = 0, int limit = 10)
        {
            var user = ParseUser.CreateWithoutData<ParseUser>(userId);
            var mySpecs = new ParseQuery<Spec>().WhereNotEqualTo("hidden", true).WhereEqualTo("createdBy", user);
            var myWonSpecs = new ParseQuery<Spec>().WhereNotEqualTo("hidden", true).WhereEqualTo("acceptedUser", user);
            var specs = (await ParseExtensions.Include(new ParseQuery<Spec>().Or(new[] { mySpecs, myWonSpecs }),
                      AssociationProperties)
                      .OrderByDescending(RecencySortColumn)
                      .Skip(skip)
                      .Limit(limit)
                      .FindAsync());

            Specs = specs.ToList();
        }

		/// <summary>
		/// This returns only specs the user created, not specs the user voted on or won.
		/// </summary>
		public async Task LoadMyRecentSpecs(string userId, int skip = 0, int limit = 10)
		{
		    var user = ParseUser.CreateWithoutData<ParseUser>(userId);
		    var specs = (await ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
		        .WhereEqualTo("createdBy", user)
                        .WhereNotEqualTo("hidden", true)
			        .OrderByDescending(RecencySortColumn)
			        .Skip(skip)
			        .Limit(limit)
			        .FindAsync());

		    Specs = specs.ToList();
		}

        /// <summary>
        /// The status string is matched exactly as given. Callers such as
        /// LoadMyRecentlyCreatedOpenSpecs pass StatusOptions values.
        /// </summary>
        public async Task LoadMyRecentlyCreatedSpecs(string userId, string status, int skip = 0, int limit = 10)
        {
            var user = ParseUser.CreateWithoutData<ParseUser>(userId);
            var specs = (await ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
                         .WhereEqualTo("createdBy", user)
                         .WhereEqualTo("status", status)
                         .WhereNotEqualTo("hidden", true)
                         .OrderByDescending(RecencySortColumn)
                         .Skip(skip)
                         .Limit(limit)
                         .FindAsync());

            Specs = specs.ToList();
        }

		/// <summary>
		/// This delegates to LoadMyRecentlyCreatedSpecs with StatusOptions.Open and forwards the
		/// paging arguments unchanged.
		/// </summary>
		public async Task LoadMyRecentlyCreatedOpenSpecs(string userId, int skip = 0, int limit = 10)
		{
		    await LoadMyRecentlyCreatedSpecs(userId, StatusOptions.Open, skip, limit);
		}

		/// <summary>
		/// Specs the user won are included whatever their status. Specs the user created are
		/// included only when their status is StatusOptions.Closed.
		/// </summary>
		public async Task LoadMyRecentlyClosedSpecs(string userId, int skip = 0, int limit = 10)
		{
		    var user = ParseUser.CreateWithoutData<ParseUser>(userId);
		    var wonSpec = new ParseQuery<Spec>().WhereEqualTo("acceptedUser", user);
		    var mySpec = new ParseQuery<Spec>()
		        .WhereEqualTo("createdBy", user)
		        .WhereEqualTo("status", StatusOptions.Closed);

		    var specs = (await ParseExtensions.Include(new ParseQuery<Spec>().Or(new[] { wonSpec, mySpec }),
		        AssociationProperties)
                        .WhereNotEqualTo("hidden", true)
			        .OrderByDescending(RecencySortColumn)
			        .Skip(skip)
			        .Limit(limit)
			        .FindAsync());

		    Specs = specs.ToList();
		}

		/// <summary>
		/// This follows the same pattern as LoadMyRecentVotedSubmittals but uses only the user's
		/// own submittals. Paging again picks the submittals, and the specs accepting them are
		/// loaded afterwards.
		/// </summary>
		public async Task LoadMyRecentSubmittals(string userId, int skip = 0, int limit = 10)
		{
		    var user = ParseUser.CreateWithoutData<ParseUser>(userId);
		    var submittals = new ParseQuery<Submittal>().WhereEqualTo("createdBy", user)
		        .OrderByDescending("createdAt")
		        .Skip(skip)
		        .Limit(limit);

		    var specs = (await TaskHelper.RunWithRetry(
		        () =>
		            ParseExtensions.Include(new ParseQuery<Spec>(), AssociationProperties)
		                .WhereMatchesQuery<Submittal>("acceptedSubmittal", submittals)
		                .WhereNotEqualTo("hidden", true).FindAsync(), 3));

		    var specsList = (specs != null ? specs.ToList() : new List<Spec>());

		    // As with the voted variant, the spec query is unordered, so the specs are sorted here
		    // by their accepted submittal's creation time, newest first.
		    Specs =
		        specsList.OrderByDescending(spec => spec.AcceptedSubmittal.CreatedAt).ToList();
		}
        
	}
}
