/*
 * Checks SpecViewModel and SubmittalViewModel: saving and loading specs with their defaults and
 * ownership, loading a spec with its accepted submittal, standalone submittals, validation
 * messages, and the accept and reject flow. Work goes through each view model's current Spec or
 * Submittal, which the tests set before a call and read back afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Parse;
using Xunit;

namespace Galratec.Core.Tests
{
	public class SpecAndSubmittalTests : BackendTest
	{
		[Fact]
		public async Task SaveNewSpecAndLoadIt()
		{
			var user = await SignUp("ann");
			var spec = await SaveSpec("Sunrise over the bay");
			var specs = Get<SpecViewModel>();

			await specs.LoadSpec(spec.ObjectId);
			// A new spec starts open and public, and loading brings back its creator's username.
			Assert.Equal(StatusOptions.Open, specs.Spec.Status);
			Assert.Equal(AccessOptions.Public, specs.Spec.Access);
			Assert.Equal("ann", specs.Spec.CreatedBy.Username);

			await SignUp("bob");
			specs.Spec.Title = "Taken over";
			// Once bob is signed in, saving ann's spec is refused with ParseException.
			await Assert.ThrowsAsync<ParseException>(() => specs.Spec.SaveAsync());
		}

		[Fact]
		public async Task LoadSpecWithSubmittalAndItsAssociatedSubmittals()
		{
			await SignUp("ann");
			var spec = await SaveSpec("Old mill");
			var submittal = await SaveSubmittal(spec);
			// A submittal on another spec is saved so the associated list can be shown to hold
			// only this spec's.
			await SaveSubmittal(await SaveSpec("Other"));
			var submittals = Get<SubmittalViewModel>();
			submittals.Submittal = submittal;
			await submittals.Accept();

			var specs = Get<SpecViewModel>();
			await specs.LoadSpecWithSubmittal(spec.ObjectId);
			// The accepted submittal carries the helper's default notes, and the accepting user
			// comes back as ann.
			Assert.Equal("done", specs.Spec.AcceptedSubmittal.Notes);
			Assert.Equal("ann", specs.Spec.AcceptedUser.Username);
			await specs.LoadAssociatedSubmittal();
			Assert.Equal(submittal.ObjectId, Assert.Single(specs.AssociatedSubmittals).ObjectId);
		}

		[Fact]
		public async Task SaveStandaloneSubmittalSavesAClosedSpecWithItsAcceptedSubmittal()
		{
			var user = await SignUp("ann");
			var spec = new Spec { Title = "Street art", CreatedBy = user, GeoPoint = new ParseGeoPoint(1, 2) };
			// Neither object is saved beforehand and the submittal has no spec;
			// SaveStandaloneSubmittal stores both and links them.
			await Get<SpecViewModel>().SaveStandaloneSubmittal(spec, NewSubmittal(null));

			var stored = await new ParseQuery<Spec>().GetAsync(spec.ObjectId);
			Assert.False(stored.Hidden);
			Assert.Equal(StatusOptions.Closed, stored.Status);
			// The stored spec is visible, closed and marked standalone.
			Assert.Equal(Spec.RequestTypes.Standalone, stored.RequestType);
			var submittal = await new ParseQuery<Submittal>().Include("spec").FirstAsync();
			Assert.Equal(spec.ObjectId, submittal.Spec.ObjectId);
			Assert.Equal(submittal.ObjectId, stored.AcceptedSubmittal.ObjectId);
			// The submittal points back at the spec, is its accepted submittal, is itself accepted
			// and has an uploaded image URL.
			Assert.Equal(StatusOptions.Accepted, submittal.Status);
			Assert.NotNull(submittal.Image.Url);
		}

		[Fact]
		public async Task SpecValidationMessages()
		{
			var user = await SignUp("ann");
			var specs = Get<SpecViewModel>();
			specs.Spec = new Spec { CreatedBy = user };
			// A spec with only a creator reports both the missing question and the missing
			// location.
			var messages = specs.Validate().Select(r => r.ErrorMessage).ToList();
			Assert.Contains("You must enter a question", messages);
			Assert.Contains("Location Required", messages);

			// Each field is one character past its limit: 71 against 70 for the title, 141 against
			// 140 for instructions; a GeoPoint of 0, 0 still counts as no location, and the
			// messages come in title, location, instructions order.
			specs.Spec = new Spec { CreatedBy = user, Title = new string('t', 71), Instructions = new string('i', 141), GeoPoint = new ParseGeoPoint(0, 0) };
			messages = specs.Validate().Select(r => r.ErrorMessage).ToList();
			Assert.Equal(new[] { "Question must be 70 characters or less", "Location Required", "Instructions are limited to 140 characters" }, messages);

			// A short title and a non-zero point pass.
			specs.Spec = new Spec { CreatedBy = user, Title = "ok", GeoPoint = new ParseGeoPoint(3, 4) };
			Assert.Empty(specs.Validate());
		}

		[Fact]
		public async Task SaveNewSubmittalRefusesWhatIsMissing()
		{
			await SignUp("ann");
			var spec = await SaveSpec("Lake");
			var submittals = Get<SubmittalViewModel>();
			// The ACL is set before the checks, so a missing creator already fails there.
			submittals.Submittal = NewSubmittal(spec);
			submittals.Submittal.CreatedBy = null;
			await Assert.ThrowsAnyAsync<Exception>(() => submittals.SaveNewSubmittal());
			// A missing spec or a missing image is refused with ArgumentException.
			foreach (var broken in new Action<Submittal>[] { s => s.Spec = null, s => s.Image = null }) {
				submittals.Submittal = NewSubmittal(spec);
				broken(submittals.Submittal);
				await Assert.ThrowsAsync<ArgumentException>(() => submittals.SaveNewSubmittal());
			}
			// None of the refused submittals was stored.
			Assert.Equal(0, await new ParseQuery<Submittal>().CountAsync());

			var saved = await SaveSubmittal(spec);
			await submittals.LoadSubmittal(saved.ObjectId);
			// A saved submittal starts as Submitted and loads with its spec's title.
			Assert.Equal(StatusOptions.Submitted, submittals.Submittal.Status);
			Assert.Equal("Lake", submittals.Submittal.Spec.Title);
		}

		[Fact]
		public async Task AcceptClosesTheSpecAndRejectOnlyMarksTheSubmittal()
		{
			await SignUp("ann");
			var spec = await SaveSpec("Tower");
			var submittals = Get<SubmittalViewModel>();
			submittals.Submittal = await SaveSubmittal(spec);
			// Rejecting changes only the submittal; the spec stays open.
			await submittals.Reject();
			Assert.Equal(StatusOptions.Rejected, submittals.Submittal.Status);
			Assert.Equal(StatusOptions.Open, (await new ParseQuery<Spec>().GetAsync(spec.ObjectId)).Status);

			// The rejected submittal can still be accepted, which closes the spec and points it at
			// that submittal.
			await submittals.Accept();
			Assert.Equal(StatusOptions.Accepted, submittals.Submittal.Status);
			var closed = await new ParseQuery<Spec>().GetAsync(spec.ObjectId);
			Assert.Equal(StatusOptions.Closed, closed.Status);
			Assert.Equal(submittals.Submittal.ObjectId, closed.AcceptedSubmittal.ObjectId);
		}

		[Fact]
		public async Task SubmittalValidation()
		{
			await SignUp("ann");
			var submittals = Get<SubmittalViewModel>();
			submittals.Submittal = new Submittal { Notes = new string('n', 101) };
			var messages = submittals.Validate().Select(r => r.ErrorMessage).ToList();
			Assert.Contains("Notes are limited to 100 characters", messages);
			// Notes of 101 characters exceed the 100 limit, and the missing image and spec add
			// their own messages.
			Assert.Contains("A an image is required for a submission", messages);
			Assert.Contains("An associated Spec is required", messages);
			submittals.Submittal = NewSubmittal(await SaveSpec("x"));
			// A submittal with default notes, an image and a saved spec passes.
			Assert.Empty(submittals.Validate());
		}
	}
}
