/*
 * View models that wrap Parse backend calls for submittals, teleport locations and users, each
 * built on a generic base that queries by id or with a row limit. The submittal and user models
 * keep the current object in a property that loading, accepting, rejecting, signing up or logging
 * in replaces with the backend's result, so later calls act on that object. Saves and location
 * lookups go through TaskHelper.RunWithRetry. Methods that read Submittal or User need that
 * property set first.
 */
namespace Galratec.Core.ViewModels {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    using Parse;

    using Galratec.Core.Helpers;
    using Galratec.Core.Models;

    public class SubmittalViewModel : ViewModelBase<Submittal> {
        public Submittal Submittal { get; set; }

        public SubmittalViewModel() {}

        public async Task Reject() {
            
            // Submittal must already be set, since its ObjectId is read before the cloud call, and
            // the returned object then replaces the local one.
            var parameter = new Dictionary<string, object> { { "id", this.Submittal.ObjectId } };
            this.Submittal = await ParseCloud.CallFunctionAsync<Submittal>("RejectSubmittal", parameter);
        }

        public async Task Accept() {
            var parameter = new Dictionary<string, object> { { "id", this.Submittal.ObjectId } };
            this.Submittal = await ParseCloud.CallFunctionAsync<Submittal>("AcceptSubmittal", parameter);
        }

        public async Task SaveNewSubmittal() {
            // Status and ACL are set before the checks below, so a failed check leaves the
            // in-memory submittal changed but unsaved.
            this.Submittal.Status = StatusOptions.Submitted;
            this.Submittal.SetAcl();

            if (this.Submittal.CreatedBy == null)
                throw new ArgumentException("There needs to be a creator for every submittal");
            if (this.Submittal.Spec == null)
                throw new ArgumentException("Needs to be a related spec for each submittals");
            if (this.Submittal.Image == null)
                throw new ArgumentException("An image needs to be attached to each submittal");

            // Reached only when creator, spec and image are all present.
            await TaskHelper.RunWithRetry(() => this.Submittal.SaveAsync());
        }

        public async Task LoadSubmittal(string id) {
            // Include("spec") loads the related spec with the submittal, not just a reference to
            // it.
            this.Submittal = await new ParseQuery<Submittal>().Include("spec").GetAsync(id);
        }

        public List<ValidationResult> Validate() {
            var results = new List<ValidationResult>();
            // Passing true checks every validation attribute, not only required fields. Errors are
            // collected instead of thrown, so an empty list means the submittal is valid.
            Validator.TryValidateObject(this.Submittal, new ValidationContext(this.Submittal), results, true);
            return results;
        }
    }

    public class TeleportLocationViewModel : ViewModelBase<TeleportLocation> {

        public TeleportLocationViewModel() { }

        /// <summary>
        /// The filter is an equality test, so false returns only inactive locations, never all of
        /// them.
        /// </summary>
        public async Task<IEnumerable<TeleportLocation>> GetLocations(bool active = true) {
            return
                await
                TaskHelper.RunWithRetry(
                                        () =>
                                        new ParseQuery<TeleportLocation>().Where(t => t.Active == active)
                                                                          .FindAsync());
        }
    }

    public class UserViewModel : ViewModelBase<User> {

        public User User { get; set; }

        public UserViewModel() { }

        public async Task LoadById(string id) {
            this.User = await this.GetAsync(id);
        }

        /// <summary>
        /// A new instance is built on each access. User is null when no one is logged in or the
        /// current user is not a User.
        /// </summary>
        public static UserViewModel Current => new UserViewModel { User = ParseUser.CurrentUser as User };

        private User GetCurrentUser() {
            return ParseUser.CurrentUser as User;
        }

        public async Task Signup() {
            await this.User.SignUpAsync();
            // The current user is read back after signup so User reflects the signed-in session.
            this.User = this.GetCurrentUser();
        }

        public async Task Login(string username, string password) {
            // The login result is discarded and User is taken from CurrentUser instead.
            await ParseUser.LogInAsync(username, password);
            this.User = this.GetCurrentUser();
        }

        public async Task Save() {
            await TaskHelper.RunWithRetry(() => this.User.SaveAsync());
        }

        /// <summary>
        /// Asks the backend to send the password-reset e-mail; an unknown address is refused.
        /// </summary>
        public Task ResetPassword(string email) {
            return ParseUser.RequestPasswordResetAsync(email);
        }

        /// <summary>
        /// Asks the backend to send the user a confirmation of their e-mail address.
        /// </summary>
        public Task SendEmailConfirmationEmail(User user) {
            var parameters = new Dictionary<string, object> { { "userId", user.ObjectId } };
            return ParseCloud.CallFunctionAsync<string>("SendEmailConfirmationEmail", parameters);
        }

        public async Task<IEnumerable<User>> GetAdmins() {
            return
                await
                new ParseQuery<User>().WhereEqualTo("isAdmin", true).FindAsync();
        }
    }

    public abstract class ViewModelBase<T> where T : ParseObject {

    protected ViewModelBase() {}

        public async Task<IList<T>> FindAsync(int limit = 10) {
            // Returns at most limit rows, 10 by default, in no set order.
            return (await new ParseQuery<T>().Limit(limit).FindAsync()).ToList();
        }

        public async Task<T> GetAsync(string id) {
            return await new ParseQuery<T>().GetAsync(id);
        }
    }
}
