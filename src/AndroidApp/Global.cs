using Android.App;
using Android.Runtime;
using Galratec.Core;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The app's Application class: Android creates it before the first activity, and its OnCreate
	/// sets up the view models and the backend once per run.
	/// </summary>
	[Application]
	internal class Global : Application
	{
		public static Global Instance { get; private set; }

		public override void OnCreate ()
		{
			base.OnCreate ();
			Instance = this;
			ServiceRegistrar.Setup ();
		}
	}
}
