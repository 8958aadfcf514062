using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Galratec.Core.Helpers;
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
			Assert.Same(Get<SpecViewModel>(), ServiceContainer.Resolve<SpecViewModel>());
			await SignUp("ann");
			var spec = await SaveSpec("Bridge at dusk");
			var found = await Get<SpecViewModel>().FindAsync();
			Assert.IsType<Spec>(Assert.Single(found));
			Assert.Equal(spec.ObjectId, (await Get<SpecViewModel>().GetAsync(spec.ObjectId)).ObjectId);
		}

		[Fact]
		public async Task SignupLoginAndSave()
		{
			var user = await SignUp("bob");
			Assert.Same(user, UserViewModel.Current.User);
			user.Handle = "Bob B.";
			Get<UserViewModel>().User = user;
			await Get<UserViewModel>().Save();

			ParseUser.LogOut();
			Assert.Null(UserViewModel.Current.User);
			await Assert.ThrowsAsync<ParseException>(() => Get<UserViewModel>().Login("bob", "wrong"));
			Assert.Null(UserViewModel.Current.User);

			await Get<UserViewModel>().Login("bob", "secret1");
			Assert.Equal("Bob B.", UserViewModel.Current.User.Handle);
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
			users.User = new User { Profile = "dee" };
			await Assert.ThrowsAsync<ParseException>(() => users.Signup());
		}

		[Fact]
		public async Task AUserCanOnlySaveItself()
		{
			var first = await SignUp("eve");
			await SignUp("fay");
			first.Handle = "changed";
			await Assert.ThrowsAsync<ParseException>(() => first.SaveAsync());
		}

		[Fact]
		public async Task DataFileIsLoadedAndWrittenBack()
		{
			var path = Path.GetTempFileName();
			File.WriteAllText(path, @"{""classes"": {""_User"": [
				{""objectId"": ""a1"", ""username"": ""admin"", ""isAdmin"": true, ""handle"": ""Boss""},
				{""objectId"": ""b2"", ""username"": ""plain""}]}}");
			Environment.SetEnvironmentVariable("PARSE_STANDIN_DATA", path);
			try {
				ServiceRegistrar.Setup();
				var admins = (await Get<UserViewModel>().GetAdmins()).ToList();
				Assert.Equal("Boss", Assert.Single(admins).Handle);

				await SignUp("gus");
				ServiceRegistrar.Setup();
				Assert.Equal("gus", UserViewModel.Current.User.Profile);
				await Get<UserViewModel>().Login("gus", "secret1");
			} finally {
				Environment.SetEnvironmentVariable("PARSE_STANDIN_DATA", null);
				File.Delete(path);
			}
		}
	}
}
