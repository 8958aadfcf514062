using System;
using System.IO;
using System.Linq;
using AndroidHost;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galratec.AndroidApp.Tests
{
	/// <summary>
	/// Each test runs the app on the phone stand-in from its start, over a backend of its own (kept
	/// in a data file, so a restart of the app keeps the data and the signed-in user).
	/// </summary>
	public abstract class AppTest : IDisposable
	{
		readonly string dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");

		protected AppTest()
		{
			Environment.SetEnvironmentVariable("PARSE_STANDIN_DATA", dataFile);
			Environment.SetEnvironmentVariable("ANDROID_LOCATION", "40,-74");
			Start();
		}

		/// <summary>Starts the app again, as a new run on the same phone.</summary>
		protected static void Start()
		{
			SpecCacheCleaner.ClearAll();
			VoteCache.Clear();
			PostCache.Posts.Clear();
			LocationClientHelper.ClearDataDisplayLocation();
			Phone.Start(typeof(Resource).Assembly);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PARSE_STANDIN_DATA", null);
			foreach (var setting in new[] { "ANDROID_LOCATION", "ANDROID_ADDRESS", "FACEBOOK_ACCOUNT", "TWITTER_ACCOUNT" })
				Environment.SetEnvironmentVariable(setting, null);
			File.Delete(dataFile);
		}

		/// <summary>A 1x1 PNG picture.</summary>
		protected static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

		protected static T Get<T>() where T : class => ServiceContainer.Resolve<T>();

		protected static string Text(string id) => Phone.Find<Android.Widget.TextView>(id).Text;

		/// <summary>Lets the app run until the condition holds, for what waits on a timer (10 s at most).</summary>
		protected static void WaitFor(Func<bool> condition)
		{
			for (var waited = 0; !condition() && waited < 10000; waited += 100) {
				System.Threading.Thread.Sleep(100);
				Phone.RunUntilIdle();
			}
			Assert.True(condition());
		}

		protected static string[] Texts(string id) => Phone.FindAll(id).OfType<Android.Widget.TextView>().Select(v => v.Text).ToArray();

		/// <summary>Saves an open spec of the current user's in the backend.</summary>
		protected static Spec SaveSpec(string title, double points = 0, bool hidden = false, double lat = 40.01, double lon = -74)
		{
			var specs = Get<SpecViewModel>();
			specs.Spec = new Spec {
				Title = title, CreatedBy = UserViewModel.Current.User, GeoPoint = new ParseGeoPoint(lat, lon), Points = points, Hidden = hidden
			};
			specs.SaveNewSpec().GetAwaiter().GetResult();
			return specs.Spec;
		}

		/// <summary>Answers the spec with a photo and accepts the answer, which closes the spec.</summary>
		protected static Submittal AnswerAndAccept(Spec spec, string notes)
		{
			var submittals = Get<SubmittalViewModel>();
			submittals.Submittal = new Submittal { CreatedBy = UserViewModel.Current.User, Spec = spec, Notes = notes, Image = new ParseFile("a.png", Png) };
			submittals.SaveNewSubmittal().GetAwaiter().GetResult();
			submittals.Accept().GetAwaiter().GetResult();
			return submittals.Submittal;
		}

		/// <summary>Saves a post of the current user's in the backend.</summary>
		protected static Post SavePost(string text, double lat = 40.01, double lon = -74, int voteCount = 0)
		{
			var posts = Get<PostViewModel>();
			posts.Post = new Post { Text = text, CreatedBy = UserViewModel.Current.User, GeoPoint = new ParseGeoPoint(lat, lon), VoteCount = voteCount };
			posts.SavePost().GetAwaiter().GetResult();
			return posts.Post;
		}

		/// <summary>Signs a user up in the backend; the user is then the current one.</summary>
		protected static User SignUp(string name, string password = "secret1")
		{
			var users = Get<UserViewModel>();
			users.User = new User { Profile = name + "@example.com", Email = name + "@example.com", PasswordHashed = password, Handle = name };
			users.Signup().GetAwaiter().GetResult();
			return users.User;
		}
	}
}
