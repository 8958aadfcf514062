using Android.App;
using Android.OS;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Stands where a feature is still to come.
	/// </summary>
	[Activity (Label = "Coming Soon", Theme = "@style/Theme.Galratec")]
	public class ComingSoonActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.ComingSoonActivity);
		}
	}
}
