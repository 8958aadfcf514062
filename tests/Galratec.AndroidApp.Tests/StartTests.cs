/*
 * Checks the first screen: the slider starts on top, its four pages carry their titles, and the
 * last page's body appears in the screen dump.
 */
using System.Linq;
using AndroidHost;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class StartTests : AppTest
	{
		[Fact]
		public void StartsOnTheSliderWithItsFourPages()
		{
			Assert.IsType<Chunk1TestActivity>(Phone.Top);
			var titles = Enumerable.Range(0, 4).Select(page => {
				Phone.Row("pagerStartupSlider", page);
				return Text("TitleTextView");
			}).ToArray();
			Assert.Equal(new[] { "Request a photo", "Request a photo", "Good neighbors help!", "See what's trending near you" }, titles);
			Assert.Contains("page 4/4", Phone.Screen());
			// The screen dump quotes the text and writes its line break as \n.
			Assert.Contains("\"Discover what's hot right now with content\\nmost upvoted by the community!\"", Phone.Screen());
		}
	}
}
