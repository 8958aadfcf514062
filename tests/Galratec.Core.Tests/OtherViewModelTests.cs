/*
 * Checks the smaller view models against the backend: notifications per target, history feeds,
 * open-spec search by distance and box, beta codes, teleport locations, content flags and location
 * history. Each test signs up its own users, and the last sign-up or login is the current user,
 * which decides what some of the queries return.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.Core.Tests
{
	public class OtherViewModelTests : BackendTest
	{
		[Fact]
		public async Task NotificationsReachOnlyTheirTargetAndAreMarkedRead()
		{
			var target = await SignUp("tia");
			var initiator = await SignUp("ian");
			var notifications = Get<NotificationViewModel>();
			foreach (var message in new[] { "one", "two", "three" })
				await notifications.SaveNotification(new Notification { Target = target, Initiator = initiator, Message = message, HasRead = false });
			// Read while ian is signed in, tia's notifications come back empty.
			Assert.Empty(await notifications.GetRecentForUser(target));

			// Login takes the username here, with the password the SignUp helper set.
			await Get<UserViewModel>().Login("tia", "secret1");
			Assert.Equal(3, await notifications.CountUnreadForUser(target));
			var recent = (await notifications.GetRecentForUser(target, 0, 2)).ToList();
			// Page 0 of size 2 gives the two newest, and each comes with its initiator's username.
			Assert.Equal(new[] { "three", "two" }, recent.Select(n => n.Message));
			Assert.Equal("ian", recent[0].Initiator.Username);
			for (var i = 0; i < 20; i++)
				await notifications.SaveNotification(new Notification { Target = target, Initiator = initiator, Message = "more", HasRead = false });
			// With 23 unread, marking all read leaves none and stamps ReadAt on the newest.
			await notifications.MarkAllReadForUser(target);
			Assert.Equal(0, await notifications.CountUnreadForUser(target));
			Assert.NotNull((await notifications.GetRecentForUser(target)).First().ReadAt);
		}

		[Fact]
		public async Task HistoryListsNewestFirstAndTheUsersOwn()
		{
			var ann = await SignUp("ann");
			var bob = await SignUp("bob");
			await new History { Initiator = ann, AffectedUser = bob }.SaveAsync();
			await new History { Initiator = bob, AffectedUser = bob }.SaveAsync();
			await new History { Initiator = bob, AffectedUser = ann }.SaveAsync();
			var history = Get<HistoryFeedViewModel>();

			// A limit of 2 keeps the two newest entries; the newest is bob's entry about ann.
			await history.LoadRecentActivity(2);
			Assert.Equal(2, history.HistoryFeed.Count);
			Assert.Equal(ann.ObjectId, history.HistoryFeed[0].AffectedUser.ObjectId);
			// Ann's activity takes the two entries where she is initiator or affected user, newest
			// first.
			await history.LoadMyRecentActivity(ann.ObjectId);
			Assert.Equal(2, history.HistoryFeed.Count);
			Assert.True(history.HistoryFeed[0].CreatedAt >= history.HistoryFeed[1].CreatedAt);
		}

		[Fact]
		public async Task SearchFindsOpenSpecsNearestFirstWithinTheirArea()
		{
			await SignUp("ann");
			await SaveSpec("Far", 40.5, -74);
			await SaveSpec("Near", 40.01, -74);
			var closed = await SaveSpec("Closed", 40, -74);
			closed.Status = StatusOptions.Closed;
			await closed.SaveAsync();
			var search = Get<SearchViewModel>();

			await search.LoadNearby(40, -74);
			// Search skips the closed spec and orders the rest by distance from 40, -74.
			Assert.Equal(new[] { "Near", "Far" }, search.SearchSpecs.Select(s => s.Title));
			// Far lies half a degree away, outside a distance of 5.
			await search.LoadNearbyWithinDistance(40, -74, 5);
			Assert.Equal(new[] { "Near" }, search.SearchSpecs.Select(s => s.Title));
			// The box starts at latitude 40.2, so only Far falls inside.
			await search.LoadNearbyWithinGeoBox(40.2, -75, 41, -73);
			Assert.Equal(new[] { "Far" }, search.SearchSpecs.Select(s => s.Title));
		}

		[Fact]
		public async Task CodesLocationsFlagsAndLocationHistory()
		{
			var ann = await SignUp("ann");
			await new Code { Type = "beta", Active = true, Value = "ABC" }.SaveAsync();
			await new Code { Type = "beta", Active = false, Value = "OLD" }.SaveAsync();
			var codes = Get<CodeViewModel>();
			// Only the active code is listed and valid; the inactive one fails validation.
			Assert.Equal("ABC", Assert.Single(await codes.GetCodes()).Value);
			Assert.True(await codes.IsCodeValid("ABC"));
			Assert.False(await codes.IsCodeValid("OLD"));

			await new TeleportLocation { Name = "Paris", GeoPoint = new ParseGeoPoint(48.8, 2.3), Active = true }.SaveAsync();
			await new TeleportLocation { Name = "Closed", GeoPoint = new ParseGeoPoint(1, 1), Active = false }.SaveAsync();
			Assert.Equal("Paris", Assert.Single(await Get<TeleportLocationViewModel>().GetLocations()).Name);
			// GetLocations lists active places by default and only the inactive ones when passed
			// false.
			Assert.Equal("Closed", Assert.Single(await Get<TeleportLocationViewModel>().GetLocations(false)).Name);

			var spec = await SaveSpec("Rude");
			await Get<ContentFlagViewModel>().Flag(spec);
			// Include("spec") fetches the flagged spec along with the flag so its title can be
			// read.
			var flag = await new ParseQuery<ContentFlag>().Include("spec").FirstAsync();
			Assert.Equal("Rude", flag.Spec.Title);

			await Get<LocationHistoryViewModel>().SaveLocation(new LocationHistory { CreatedBy = ann });
			Assert.Equal(1, await new ParseQuery<LocationHistory>().CountAsync());
			await SignUp("bob");
			// After bob signs up, the row saved for ann is no longer counted.
			Assert.Equal(0, await new ParseQuery<LocationHistory>().CountAsync());
		}
	}
}
