/*
 * Loads, saves and validates the single Spec held in the Spec property, sending Parse loads and
 * saves through TaskHelper.RunWithRetry with a count of 3. SaveStandaloneSubmittal chains the
 * steps: it saves a hidden spec, saves the submittal through a resolved SubmittalViewModel
 * pointing at that spec, then accepts the submittal and closes the spec.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.Models;

namespace Galratec.Core.ViewModels
{
	public class SpecViewModel : ViewModelBase<Spec>
	{
		/// <summary>
		/// Pointer fields that LoadSpecWithSubmittal includes, so the creator, accepted submittal
		/// and accepted user come back filled in rather than as bare references.
		/// </summary>
		private static readonly string[] AssociationProperties = { "createdBy", "acceptedSubmittal", "acceptedUser" };

		public SpecViewModel()
		{

		}

		public Spec Spec { get; set; }

		public IList<Submittal> AssociatedSubmittals { get; set; }

		public async Task LoadSpec(string id)
		{
			Spec = await TaskHelper.RunWithRetry(() => new ParseQuery<Spec>().Include("createdBy").GetAsync(id), 3);
		}

		public async Task LoadSpecWithSubmittal(string id)
		{
			Spec = await TaskHelper.RunWithRetry(() => new ParseQuery<Spec>().Include(AssociationProperties).GetAsync(id), 3);
		}

		public async Task LoadAssociatedSubmittal()
		{
			// Matches submittals whose Spec pointer equals the current Spec, so a spec must be
			// loaded or saved first.
			var query = new ParseQuery<Submittal>().Where(submittal => submittal.Spec == Spec);

			AssociatedSubmittals = (await query.FindAsync()).ToList();
		}

		public async Task SaveNewSpec()
		{
			// A new spec is saved as open and public, overwriting any status or access already
			// set, and its ACL is applied before the save.
			Spec.Status = StatusOptions.Open;
			Spec.Access = AccessOptions.Public;
			Spec.SetAcl();
			await TaskHelper.RunWithRetry(() => Spec.SaveAsync(), 3);
		}

		public async Task SaveStandaloneSubmittal(Spec spec, Submittal submittal)
		{
			Spec = spec;
			Spec.Hidden = true;
			Spec.RequestType = Spec.RequestTypes.Standalone;

			// The spec is saved before the submittal so that it already exists when the submittal
			// points at it.
			await SaveNewSpec();

			var submittalViewModel = ServiceContainer.Resolve<SubmittalViewModel>();

			submittalViewModel.Submittal = submittal;
			submittalViewModel.Submittal.Spec = Spec;

			await submittalViewModel.SaveNewSubmittal();

			// These changes accept the submittal, unhide the spec and close it; saving the spec
			// saves the changed submittal with it.
			Spec.AcceptedSubmittal = submittalViewModel.Submittal;
			Spec.AcceptedSubmittal.Status = StatusOptions.Accepted;
			Spec.AcceptedUser = submittalViewModel.Submittal.CreatedBy;
			Spec.Hidden = false;
			Spec.Status = StatusOptions.Closed;
			await TaskHelper.RunWithRetry(() => Spec.SaveAsync(), 3);
		}

		public List<ValidationResult> Validate()
		{
			var errors = new List<ValidationResult>();

			Validator.TryValidateObject(Spec, new ValidationContext(Spec), errors, true);

			return errors;
		}
	}
}
