using System.Collections.Generic;
using Android.Gms.Analytics;

namespace Galratec.AndroidApp
{
	static class AnalyticsExtensions
	{
		/// <summary>
		/// Sends an analytics event hit with its category, action and label.
		/// </summary>
		public static void SendEvent (this Tracker tracker, string category, string action, string label)
		{
			tracker.Send (new Dictionary<string, string> {
				{ "&t", "event" },
				{ "&ec", category },
				{ "&ea", action },
				{ "&el", label }
			});
		}
	}
}
