/*
 * Checks the Android location helpers against the test host: distance to a spec from the device's
 * location, the fallbacks and the location-services prompt when there is no fix, and a spec's
 * display address.
 */
using System;
using AndroidHost;
using Galratec.Core.Models;
using Parse;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class LocationTests : AppTest
	{
		/// <summary>
		/// A spec at a fixed point with no address, shared by the tests here.
		/// </summary>
		static readonly Spec Bridge = new Spec { GeoPoint = new ParseGeoPoint(40.01, -74) };

		/// <summary>
		/// Connect completes only once the host runs its queued work, so RunUntilIdle comes before
		/// the helper is used.
		/// </summary>
		static LocationClientHelper ConnectedHelper()
		{
			var helper = new LocationClientHelper(Phone.Top);
			helper.Connect();
			Phone.RunUntilIdle();
			return helper;
		}

		[Fact]
		public void DistanceFromTheDevicesLocation()
		{
			var helper = ConnectedHelper();
			Assert.Equal("0.7 mi", helper.GetSpecDistanceFormattedAsync(Bridge).Result);
		}

		[Fact]
		public void WithNoFixThereIsNoDistanceAndLocationServicesAskToBeTurnedOn()
		{
			// Clearing ANDROID_LOCATION takes away the device's fix for this test.
			Environment.SetEnvironmentVariable("ANDROID_LOCATION", null);
			var helper = ConnectedHelper();
			Assert.Equal("--", helper.GetSpecDistanceFormattedAsync(Bridge).Result);
			// With no fix the distance shows "--" and the last location falls back to
			// DefaultMapPosition.
			Assert.Equal(Constants.DefaultMapPosition, helper.GetLastLocationAsync().Result);

			// The check's task completes only after the dialog is answered; choosing Settings
			// yields false and the last record names the location settings action.
			var enabled = LocationClientHelper.CheckEnabledAndShowMessageIfNot(Phone.Top);
			Phone.RunUntilIdle();
			Assert.Contains("Location Services Off", Phone.Screen());
			Phone.Dialog("Settings");
			Assert.False(enabled.Result);
			Assert.Contains("android.settings.LOCATION_SOURCE_SETTINGS", Phone.Records[Phone.Records.Count - 1]);
		}

		[Fact]
		public void DisplayAddressOfASpec()
		{
			// A stored Address is shown as it is; without one, the lookup for Bridge's point gives
			// the unresolved text.
			Assert.Equal("1 Main St", GeocodeHelper.GetDisplayAddressAsync(Phone.Top, new Spec { Address = "1 Main St" }).Result);
			Assert.Equal("Unable to resolve address", GeocodeHelper.GetDisplayAddressAsync(Phone.Top, Bridge).Result);
		}
	}
}
