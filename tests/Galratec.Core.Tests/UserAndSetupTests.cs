/*
 * Runs xUnit tests against the Parse backend through helpers inherited from BackendTest, checking
 * that view models return typed models, that signup and login change the current user, and that
 * bad signups throw.
 */
using System.Threading.Tasks;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.Core.Tests
{
	public class UserAndSetupTests : BackendTest
	{
		[Fact]
		public async Task SetupSharesViewModelsAndModelsComeBackTyped()
		{
			await SignUp("ann");
			var spec = await SaveSpec("Bridge at dusk");
			var found = await Get<SpecViewModel>().FindAsync();
			// Exactly one spec must be found, and it must come back as Spec itself rather than a
			// plain ParseObject.
			Assert.IsType<Spec>(Assert.Single(found));
			Assert.Equal(spec.ObjectId, (await Get<SpecViewModel>().GetAsync(spec.ObjectId)).ObjectId);
		}

		[Fact]
		public async Task SignupLoginAndSave()
		{
			var user = await SignUp("bob");
			// Signup makes the new user the current user, as the same instance.
			Assert.Same(user, UserViewModel.Current.User);
			user.Handle = "Bob B.";
			Get<UserViewModel>().User = user;
			await Get<UserViewModel>().Save();

			ParseUser.LogOut();
			Assert.Null(UserViewModel.Current.User);
			// A wrong password throws ParseException and leaves no current user.
			await Assert.ThrowsAsync<ParseException>(() => Get<UserViewModel>().Login("bob", "wrong"));
			Assert.Null(UserViewModel.Current.User);

			await Get<UserViewModel>().Login("bob", "secret1");
			Assert.Equal("Bob B.", UserViewModel.Current.User.Handle);
			// A separate view model loads the stored user by id, independent of the current login.
			var other = new UserViewModel();
			await other.LoadById(user.ObjectId);
			Assert.Equal("bob@example.com", other.User.Email);
		}

		[Fact]
		public async Task SignupRefusesATakenNameAndAMissingPassword()
		{
			await SignUp("cy");
			await Assert.ThrowsAsync<ParseException>(() => SignUp("cy"));
			var users = Get<UserViewModel>();
			// This user has a Profile but no password, so Signup must throw.
			users.User = new User { Profile = "dee" };
			await Assert.ThrowsAsync<ParseException>(() => users.Signup());
		}
	}
}
