/*
 * Records that the current user flagged a spec by saving a new ContentFlag through a retrying
 * helper.
 */
using System;
using System.Threading.Tasks;

using Galratec.Core.Helpers;
using Galratec.Core.Models;

namespace Galratec.Core.ViewModels
{
    public class ContentFlagViewModel : ViewModelBase<ContentFlag>
    {
        public async Task Flag(Spec spec)
        {
            // The flag is built inside the lambda, so each call to the lambda creates and saves a
            // new ContentFlag.
            await TaskHelper.RunWithRetry(() => new ContentFlag
			                              {
				CreatedBy = UserViewModel.Current.User,
				Spec = spec
			}.SaveAsync());
        } 
    }
}
