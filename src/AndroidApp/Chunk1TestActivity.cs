/*
 * Launch screen with a four-page swipeable slider and two ways to join: e-mail sign-up, started
 * for a result, or Facebook sign-in through an authenticator UI. Each way ends in ShowFeed, and so
 * does a Parse user who is already signed in when the activity is created. ShowFeed registers for
 * push notifications, opens the feed and finishes this activity, so Back does not return here.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Widget;
using Parse;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The start: the startup slider's four pages, with the ways in (e-mail sign-up, Facebook). A
	/// signed-in user goes on to the feed.
	/// </summary>
	[Activity (Label = "Galratec", MainLauncher = true, Theme = "@style/Theme.Galratec")]
	public class Chunk1TestActivity : FragmentActivity
	{
		/// <summary>
		/// Page count the slider adapter reports, so GetItem is asked for positions 0 through 3.
		/// </summary>
		const int SlideCount = 4;
		/// <summary>
		/// Request code for the e-mail sign-up screen. OnActivityResult matches it to know that a
		/// result came from that screen.
		/// </summary>
		const int EmailSignup = 1;

		public static void Show (Android.App.Activity activity)
		{
			var intent = new Intent (activity, typeof(Chunk1TestActivity));
			// ClearTask with NewTask removes every activity already in the task, so this screen
			// becomes the only one.
			intent.AddFlags (ActivityFlags.ClearTask | ActivityFlags.NewTask);
			activity.StartActivity (intent);
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Chunk1TestActivity);

			var pager = FindViewById<ViewPager> (Resource.Id.pagerStartupSlider);
			pager.Adapter = new SliderAdapter (SupportFragmentManager);

			FindViewById<Button> (Resource.Id.buttonJoinEmail).Click += (sender, e) => StartActivityForResult (typeof(EmailSignupActivity), EmailSignup);
			FindViewById<Button> (Resource.Id.buttonJoinFacebook).Click += (sender, e) => {
				var authenticator = FacebookHelper.SetupFacebookAuthenticator ();
				authenticator.Completed += (s, args) => {
					// Only an authenticated result fetches the user data. Success goes to the
					// feed, and the empty failure callback leaves the user on this screen.
					if (args.IsAuthenticated)
						FacebookHelper.RetrieveUserData (args, ShowFeed, () => { });
				};
				StartActivity (authenticator.GetUI (this));
			};

			// Checked after the buttons are wired, so a user who is already signed in skips the
			// slider and goes straight to the feed.
			if (ParseUser.CurrentUser != null)
				ShowFeed ();
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			// Only a successful e-mail sign-up moves on; a cancelled one leaves the slider
			// showing.
			if (requestCode == EmailSignup && resultCode == Result.Ok)
				ShowFeed ();
		}

		private void ShowFeed ()
		{
			PushNotificationService.CheckAndRegister (this);
			StartActivity (typeof(FeedActivity));
			// Finishing drops this screen from the back stack once the feed is started.
			Finish ();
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
