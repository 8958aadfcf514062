using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The start: the startup slider's four pages.
	/// </summary>
	[Activity (Label = "Galratec", MainLauncher = true, Theme = "@style/Theme.Galratec")]
	public class Chunk1TestActivity : FragmentActivity
	{
		const int SlideCount = 4;

		public static void Show (Android.App.Activity activity)
		{
			var intent = new Intent (activity, typeof(Chunk1TestActivity));
			intent.AddFlags (ActivityFlags.ClearTop);
			activity.StartActivity (intent);
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Chunk1TestActivity);

			var pager = FindViewById<ViewPager> (Resource.Id.pagerStartupSlider);
			pager.Adapter = new SliderAdapter (SupportFragmentManager);
		}

		class SliderAdapter : FragmentStatePagerAdapter
		{
			public SliderAdapter (FragmentManager fm) : base (fm)
			{
			}

			public override int Count {
				get { return SlideCount; }
			}

			public override Fragment GetItem (int position)
			{
				return new StartupSliderFragment { Position = position };
			}
		}
	}
}
