using System.Collections.Generic;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	static class InsightsHelper
	{
		/// <summary>
		/// Identifies the signed-in user to Insights with the way they logged in.
		/// </summary>
		public static void TagLogin (string loginType)
		{
			var user = UserViewModel.Current.User;
			Xamarin.Insights.Identify (user != null ? user.ObjectId : null, new Dictionary<string, string> {
				{ "LoginType", loginType }
			});
		}
	}
}
