/*
 * Exercises the create flows: asking a question at a chosen place or at the device's address,
 * posting a photo, and answering another user's open request from the map. Posting a photo is
 * checked to store a closed standalone spec with its accepted answer, and answering is checked to
 * share to Twitter and Facebook. Data is usually saved first as bob and then as ann, and Start is
 * called so the app runs signed in as ann, the last one signed up. Each test then checks the
 * stored Spec or Submittal through ParseQuery and the screens the app moves to.
 */
using System;
using System.Linq;
using AndroidHost;
using Galratec.Core;
using Galratec.Core.Models;
using Parse;
using Xunit;

namespace Galratec.AndroidApp.Tests
{
	public class CreateTests : AppTest
	{
		public CreateTests()
		{
			// This replaces the 40,-74 location AppTest's constructor set; each test calls Start
			// again after its setup, with the device near the specs it saves at 37.781 and 37.782.
			Environment.SetEnvironmentVariable("ANDROID_LOCATION", "37.78,-122.41");
		}

		static void OpenCreate(string tab)
		{
			Phone.Menu("menu_navigation_newcontent");
			Phone.Tab(tab);
		}

		/// <summary>
		/// Takes the text after the last "dialog: " in the screen dump, so only the newest dialog
		/// is searched; with no dialog, Split returns the whole screen and all of it is searched.
		/// </summary>
		static string Dialog() => Phone.Screen().Split("dialog: ").Last();

		[Fact]
		public void ARequestAtAChosenPlaceIsStoredOpenAndShowsInTheFeed()
		{
			SignUp("bob");
			var cafe = SaveSpec("At the cafe", lat: 37.781, lon: -122.41);
			// The place id and name are set after the first save and saved again, which makes
			// bob's spec a known place for the location list.
			cafe.LocationId = "place-1";
			cafe.LocationName = "Blue Bottle";
			cafe.SaveAsync().Wait();
			SignUp("ann");
			Start();

			OpenCreate("Ask");
			Phone.Tap("textLocationSelect");
			// No ANDROID_ADDRESS is set in this test, so the first row is the unresolved device
			// address and the place from bob's spec follows; row 1 picks that place.
			Assert.Equal(new[] { "Unable to resolve address", "Blue Bottle" }, Texts("textNameNearby"));
			Phone.Row("listLocations", 1);
			Assert.Equal("Blue Bottle", Text("textLocationSelect"));
			Phone.Type("textQuestion", "Is the bakery open?");
			Phone.Tap("buttonAsk");

			var spec = new ParseQuery<Spec>().WhereEqualTo("title", "Is the bakery open?").FirstAsync().Result;
			// The new spec takes its LocationId from the chosen place, and the asker is the
			// current user, ann.
			Assert.Equal((StatusOptions.Open, AccessOptions.Public, "place-1", "ann"), (spec.Status, spec.Access, spec.LocationId, UserViewModel().Handle));
			Assert.True(spec.ACL.PublicReadAccess);
			// After asking, the map opens on the new spec; Back goes to the feed, which lists it.
			Assert.IsType<MapActivity>(Phone.Top);
			Assert.Equal("Is the bakery open?", Text("textTitle"));
			Phone.Back();
			Assert.Contains("Is the bakery open?", Texts("textTitle"));
		}

		[Fact]
		public void ARequestAtTheDevicesAddressShowsAndKeepsIt()
		{
			// The four parts are separated by |; only the first, the street line, shows as the
			// location and is stored in Address.
			Environment.SetEnvironmentVariable("ANDROID_ADDRESS", "600 Guerrero St|San Francisco|CA|United States");
			SignUp("ann");
			Start();

			OpenCreate("Ask");
			Assert.Equal("600 Guerrero St", Text("textLocationSelect"));
			Phone.Type("textQuestion", "Is the bakery open?");
			Phone.Tap("buttonAsk");
			Assert.Equal("600 Guerrero St", new ParseQuery<Spec>().FirstAsync().Result.Address);
		}

		/// <summary>
		/// The method's name hides the UserViewModel class inside this class, so the class is
		/// reached through its full namespace.
		/// </summary>
		static User UserViewModel() => Galratec.Core.ViewModels.UserViewModel.Current.User;

		[Fact]
		public void ARequestWithNoTitleOrALongOneIsRefused()
		{
			SignUp("ann");
			Start();
			OpenCreate("Ask");
			Phone.Tap("buttonAsk");
			Assert.Contains("You must enter a question", Dialog());
			Phone.Dialog("OK");
			// 71 characters, one over the limit of 70; neither attempt stores a spec.
			Phone.Type("textQuestion", new string('q', 71));
			Phone.Tap("buttonAsk");
			Assert.Contains("Question must be 70 characters or less", Dialog());
			Assert.Equal(0, new ParseQuery<Spec>().CountAsync().Result);
		}

		[Fact]
		public void ASpecPostedWithAPhotoIsAClosedSpecWithItsAcceptedAnswer()
		{
			SignUp("ann");
			Start();
			OpenCreate("Post");
			Phone.Tap("buttonTakePhoto");
			Phone.Type("textNotes", "Sunny at the pier");
			// "Sunny at the pier" has 17 characters, leaving 100 - 17 = 83.
			Assert.Equal("83", Text("textCharactersLeft"));
			Phone.Tap("buttonPost");

			// Include loads the accepted submittal with the spec, so its status, notes and image
			// can be read without a second query.
			var spec = new ParseQuery<Spec>().Include("acceptedSubmittal").FirstAsync().Result;
			Assert.Equal((StatusOptions.Closed, false, Spec.RequestTypes.Standalone), (spec.Status, spec.Hidden, spec.RequestType));
			Assert.Equal((StatusOptions.Accepted, "Sunny at the pier"), (spec.AcceptedSubmittal.Status, spec.AcceptedSubmittal.Notes));
			Assert.NotNull(spec.AcceptedSubmittal.Image);
		}

		[Fact]
		public void AnOpenRequestIsAnsweredFromTheMapAndShared()
		{
			SignUp("bob");
			var request = SaveSpec("Is the bakery open?", lat: 37.781, lon: -122.41);
			SignUp("ann");
			Environment.SetEnvironmentVariable("FACEBOOK_ACCOUNT", @"{""id"":""1001"",""first_name"":""Ann""}");
			Environment.SetEnvironmentVariable("TWITTER_ACCOUNT", "ann_tw");
			Start();

			// bob's request is the only spec, so it is row 0 of the feed.
			Phone.Row("listFeed", 0);
			Phone.Tap("buttonAnswerSpec");
			Assert.IsType<PostSpecActivityOld>(Phone.Top);
			// A toggle's first tap signs in, the next turns the sharing on.
			foreach (var toggle in new[] { "buttonFacebook", "buttonFacebook", "buttonTwitter", "buttonTwitter" })
				Phone.Tap(toggle);
			// The Twitter toggle must end in its on state after the two taps.
			Assert.Contains("buttonTwitter ImageButton image twitter_on", Phone.Screen());
			Phone.Tap("buttonTakePhotoSpecCompletion");
			Phone.Type("textCompletion", "Open till six");
			Phone.Tap("buttonPostSpecCompletion");

			var answer = new ParseQuery<Submittal>().FirstAsync().Result;
			Assert.Equal((StatusOptions.Submitted, "Open till six", request.ObjectId), (answer.Status, answer.Notes, answer.Spec.ObjectId));
			// The shared link is ServerInfo.HostUrl followed by "/s/" and the answer's id; the
			// tweet is the title, an empty pair of parentheses, the notes and this link.
			var link = ServerInfo.HostUrl + "/s/" + answer.ObjectId;
			Assert.Contains("twitter: tweet Is the bakery open? (). Open till six " + link, Phone.Records);
			// Only the start of the Facebook record is checked.
			Assert.Contains(Phone.Records, r => r.StartsWith("facebook: POST me/feed message=Is the bakery open? () Open till six"));
			Assert.IsType<MapActivity>(Phone.Top);
			Phone.Back();
			Assert.IsType<FeedActivity>(Phone.Top);
		}

		[Fact]
		public void AnsweringAfterBackFromAnotherSpecAnswersTheSelectedOne()
		{
			SignUp("bob");
			SaveSpec("Is the bakery open?", lat: 37.781, lon: -122.41);
			SaveSpec("Is the pier busy?", lat: 37.782, lon: -122.41);
			SignUp("ann");
			Start();

			Phone.Row("listFeed", 0);
			// The pier spec, saved last, is row 0 of the feed.
			Assert.Equal("Is the pier busy?", Text("textTitle"));
			// Choosing marker 1 on the map shows the bakery spec in place of the pier one.
			Phone.Row("map", 1);
			Assert.Equal("Is the bakery open?", Text("textTitle"));
			Phone.Back();
			Phone.Tap("buttonAnswerSpec");
			// After Back, the answer screen must belong to the pier spec chosen from the feed,
			// which it shows by title in textSpecAddress.
			Assert.Equal("Is the pier busy?", Text("textSpecAddress"));
		}

		[Fact]
		public void AnAnswerWithNotesOver100CharactersIsRefused()
		{
			SignUp("bob");
			SaveSpec("Is the bakery open?", lat: 37.781, lon: -122.41);
			SignUp("ann");
			Start();
			Phone.Row("listFeed", 0);
			Phone.Tap("buttonAnswerSpec");
			Phone.Tap("buttonTakePhotoSpecCompletion");
			// 101 characters, one over the limit of 100, so a toast refuses it and no Submittal is
			// stored.
			Phone.Type("textCompletion", new string('n', 101));
			Phone.Tap("buttonPostSpecCompletion");
			Assert.Equal("Notes are limited to 100 characters", Phone.Toasts.Last());
			Assert.Equal(0, new ParseQuery<Submittal>().CountAsync().Result);
		}

		[Fact]
		public void ACreatePostButtonOpensTheCreateScreen()
		{
			SignUp("bob");
			SavePost("Busy market", 37.781, -122.41);
			SignUp("ann");
			Start();
			// The trending screen lists bob's post as row 0; its detail screen has the button that
			// opens the combined create screen.
			Phone.Menu("menu_navigation_trending");
			Phone.Row("listFeed", 0);
			Phone.Tap("buttonCreatePost");
			Assert.IsType<CombinedCreateRequestPostSpecActivity>(Phone.Top);
		}
	}
}
