/*
 * Base class and helpers for the core backend tests. Test parallelization is switched off for the
 * whole assembly because the tests share process-wide state: the environment, the service
 * container and the current user. The helpers sign up a user and save specs, submittals and posts
 * through view models resolved from the container, each returning the saved object; the save
 * helpers read UserViewModel.Current.User as creator, so a test calls SignUp before them.
 */
using System;
using System.Threading.Tasks;
using Galratec.Core;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galratec.Core.Tests
{
	/// <summary>Each test starts the app's backend empty, as the start does, and works through the shared view models.</summary>
	public abstract class BackendTest
	{
		protected BackendTest()
		{
			// Cleared on each construction so no test inherits the value another one set.
			Environment.SetEnvironmentVariable("PARSE_STANDIN_DATA", null);
			ServiceRegistrar.Setup();
		}

		/// <summary>
		/// Resolves from the ServiceContainer that the constructor's Setup prepares.
		/// </summary>
		protected static T Get<T>() where T : class => ServiceContainer.Resolve<T>();

		protected static async Task<User> SignUp(string name)
		{
			var users = Get<UserViewModel>();
			users.User = new User { Profile = name, PasswordHashed = "secret1", Email = name + "@example.com" };
			await users.Signup();
			// Returns the view model's User after Signup, the user the save helpers then attach as
			// creator.
			return users.User;
		}

		protected static async Task<Spec> SaveSpec(string title, double lat = 40, double lon = -74, double points = 0,
			bool hidden = false, string locationId = null, int minutesAgo = 0)
		{
			var specs = Get<SpecViewModel>();
			// LastEventAt is set minutesAgo before now, so minutesAgo 30 dates a spec ten minutes
			// earlier than minutesAgo 20; lat and lon default to 40, -74.
			specs.Spec = new Spec {
				Title = title, CreatedBy = UserViewModel.Current.User, GeoPoint = new ParseGeoPoint(lat, lon), Points = points,
				Hidden = hidden, LocationId = locationId, LastEventAt = DateTime.UtcNow.AddMinutes(-minutesAgo)
			};
			await specs.SaveNewSpec();
			return specs.Spec;
		}

		/// <summary>
		/// Builds an unsaved submittal with a three-byte image; SaveSubmittal or the test saves it.
		/// </summary>
		protected static Submittal NewSubmittal(Spec spec, string notes = "done") =>
			new Submittal { CreatedBy = UserViewModel.Current.User, Spec = spec, Notes = notes, Image = new ParseFile("a.jpg", new byte[] { 1, 2, 3 }) };

		protected static async Task<Submittal> SaveSubmittal(Spec spec)
		{
			var submittals = Get<SubmittalViewModel>();
			submittals.Submittal = NewSubmittal(spec);
			await submittals.SaveNewSubmittal();
			return submittals.Submittal;
		}

		protected static async Task<Post> SavePost(string text, double lat = 40, double lon = -74)
		{
			var posts = Get<PostViewModel>();
			posts.Post = new Post { Text = text, CreatedBy = UserViewModel.Current.User, GeoPoint = new ParseGeoPoint(lat, lon) };
			await posts.SavePost();
			return posts.Post;
		}
	}
}
