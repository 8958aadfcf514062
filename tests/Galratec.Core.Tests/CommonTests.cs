/*
 * Checks the shared display formatting: elapsed-time wording at each of its boundaries, and
 * distances in feet or miles.
 */
using System;
using Galratec.Common;
using Xunit;

namespace Galratec.Core.Tests
{
	public class CommonTests
	{
		/// <summary>
		/// Counts round down to whole units: one second under a day gives "23h", and 15 days give
		/// 15 / 7 = 2.14, so "2w".
		/// </summary>
		[Theory]
		[InlineData(59.5, "now")]
		[InlineData(60.5, "1m")]
		[InlineData(59 * 60 + 59, "59m")]
		[InlineData(3600.5, "1h")]
		[InlineData(24 * 3600 - 1, "23h")]
		[InlineData(24 * 3600 + 1, "1d")]
		[InlineData(7 * 24 * 3600 - 1, "6d")]
		[InlineData(15 * 24 * 3600, "2w")]
		public void ElapsedTimeWordingAtItsBoundaries(double secondsAgo, string expected)
		{
			// Each case is checked on a nullable UTC time and on the same moment as local time,
			// which must word alike.
			DateTime? then = DateTime.UtcNow.AddSeconds(-secondsAgo);
			Assert.Equal(expected, then.ToGalratecDisplayTime());
			Assert.Equal(expected, TimeFormatingExtensions.ToGalratecDisplayTime(then.Value.ToLocalTime()));
		}

		[Fact]
		public void NoDateAndFutureDates()
		{
			Assert.Equal("", ((DateTime?)null).ToGalratecDisplayTime());
			Assert.Equal("now", TimeFormatingExtensions.ToGalratecDisplayTime(DateTime.UtcNow.AddMinutes(5)));
		}

		/// <summary>
		/// 160 m is 524.9 ft and rounds to "525 ft"; 161 m is just over 0.1 mi; 16093.44 m is
		/// exactly 10 mi and shows without a decimal.
		/// </summary>
		[Theory]
		[InlineData(160f, "525 ft")]
		[InlineData(161f, "0.1 mi")]
		[InlineData(15000f, "9.3 mi")]
		[InlineData(16093.44f, "10 mi")]
		public void DistanceFormatting(float meters, string expected)
		{
			Assert.Equal(expected, meters.FormatDistanceForDisplay());
			Assert.Equal(expected, GeocodeFormattingHelper.FormatDistanceForDisplay(meters));
		}
	}
}
