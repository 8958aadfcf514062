using System;
using System.IO;
using AndroidHost;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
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
			LocationClientHelper.ClearDataDisplaLocation();
			Phone.Start(typeof(Resource).Assembly);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("PARSE_STANDIN_DATA", null);
			Environment.SetEnvironmentVariable("ANDROID_LOCATION", null);
			File.Delete(dataFile);
		}

		protected static T Get<T>() where T : class => ServiceContainer.Resolve<T>();

		protected static string Text(string id) => Phone.Find<Android.Widget.TextView>(id).Text;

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
