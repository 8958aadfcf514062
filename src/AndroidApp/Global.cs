using Android.App;
using Android.Content;
using Android.Gms.Analytics;
using Android.Runtime;
using Galratec.Core;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The app's Application class: Android creates it before the first activity, and its OnCreate
	/// sets up the view models and the backend once per run. It holds what the screens share: the
	/// image cache of the lists, the picture download client, the analytics tracker and the wait dialog.
	/// </summary>
	[Application]
	internal class Global : Application
	{
		private ProgressDialog _waitDialog;

		public static Global Instance { get; private set; }

		public SpecListCache SpecListCache { get; } = new SpecListCache ();

		public Tracker GATracker { get; private set; }

		/// <summary>
		/// The one client of the app's picture downloads: a client is made to be reused, and it keeps
		/// its connections for the next download.
		/// </summary>
		public static System.Net.Http.HttpClient HttpClient { get; } = new System.Net.Http.HttpClient ();

		public override void OnCreate ()
		{
			base.OnCreate ();
			Instance = this;
			GATracker = GoogleAnalytics.GetInstance (this).NewTracker (Constants.GoogleAnalyticsPropertyId);
			ServiceRegistrar.Setup ();
		}

		/// <summary>
		/// Shows a modal wait dialog over the activity until DismissWaitDialogue.
		/// </summary>
		public void ShowWaitDailog (Activity activity, string message)
		{
			DismissWaitDialogue ();
			_waitDialog = ProgressDialog.Show (activity, "", message, true);
		}

		public void DismissWaitDialogue ()
		{
			if (_waitDialog != null) {
				_waitDialog.Dismiss ();
				_waitDialog = null;
			}
		}
	}
}
