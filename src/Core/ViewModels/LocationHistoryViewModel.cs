using System;
using Galratec.Core.ViewModels;
using Galratec.Core.Models;
using Parse;
using Galratec.Core.Helpers;

namespace Galratec.Core.ViewModels
{
	public class LocationHistoryViewModel : ViewModelBase<LocationHistory>
	{
		public LocationHistoryViewModel ()
		{
		}

		/// <summary>
		/// Saves the location history.
		/// </summary>
		/// <param name="location">Location.</param>
		public async System.Threading.Tasks.Task SaveLocation(LocationHistory location)
		{
			// Access is limited to the creating user.
			location.ACL = new ParseACL (location.CreatedBy);
			// The save is retried up to three times.
			await TaskHelper.RunWithRetry (location.SaveAsync, 3);
		}
	}
}
