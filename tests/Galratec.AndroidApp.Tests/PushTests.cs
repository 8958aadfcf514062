/*
 * Checks push handling on Android: a start with a signed-in user registers once with GCM and once
 * with the hub, tagged by user and platform, and a pushed message shows a notification that opens
 * the map.
 */
using System.Collections.Generic;
using System.Linq;
using AndroidHost;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class PushTests : AppTest
	{
		[Fact]
		public void ASignedInStartRegistersOnce()
		{
			var ann = SignUp("ann");
			Start();
			Assert.Single(Phone.Records, r => r.StartsWith("gcm: register"));
			// The hub registration carries the tags user-<objectId>,platform-android, tying pushes
			// to this user.
			Assert.Single(Phone.Records, r => r.StartsWith("hub: ") && r.Contains(" register galratec ") && r.Contains("tags user-" + ann.ObjectId + ",platform-android"));
		}

		[Fact]
		public void APushedMessageShowsANotificationThatOpensTheMapOnItsSpec()
		{
			SignUp("ann");
			var spec = SaveSpec("Is the bakery open?");
			Start();
			Phone.Push(new Dictionary<string, string> { { "message", "Your request has an answer" }, { "spec", spec.ObjectId } });
			// The notification text is the pushed message prefixed with "Galratec: ".
			Assert.Equal("Galratec: Your request has an answer", Phone.Notifications.Single().ToString());

			Phone.OpenNotification(0);
			Assert.IsType<MapActivity>(Phone.Top);
			Assert.Equal("Is the bakery open?", Text("textTitle"));
			// With a spec id in the push, the map selects that spec, shows its title and draws its
			// marker white.
			Assert.Contains("Is the bakery open? icon marker_open_white", Phone.Screen());
		}

		[Fact]
		public void AMessageWithNoSpecOpensTheMapWithoutOne()
		{
			SignUp("ann");
			SaveSpec("Is the bakery open?");
			Start();
			Phone.Push(new Dictionary<string, string> { { "message", "Welcome" } });
			Assert.Equal("Galratec: Welcome", Phone.Notifications.Single().ToString());

			Phone.OpenNotification(0);
			Assert.IsType<MapActivity>(Phone.Top);
			// Without a spec id no selected-spec panel shows, and the saved spec keeps the red
			// marker.
			Assert.Empty(Phone.FindAll("layoutSelectedSpec"));
			Assert.Contains("Is the bakery open? icon marker_open_red", Phone.Screen());
		}
	}
}
