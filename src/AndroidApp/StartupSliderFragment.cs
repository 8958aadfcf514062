/*
 * Builds one page of the startup slider. The page's image, title and HTML description are chosen
 * by the Position that the host assigns before the view is created.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Support.V4.App;

namespace Galratec.AndroidApp
{
	public class StartupSliderFragment : Fragment
	{	
		private const string Title1 = "Request a photo";
		private const string Title2 = "Good neighbors help!";
		private const string Title3 = "See what's trending near you";

		private const string Description1 = "Ask your Galratec neighbors for real-time<br/>info about a specific place you want to see.";
		private const string Description2 = "Nearby members (including you!) answer<br/>requests by posting a spec.";
		private const string Description3 = "Discover what's hot right now with content<br/>most upvoted by the community!";

		private const int DefaultImageResourceId = 2130837828;

		private const string DefaultTitle = "Request a photo";
		private const string DefaultDescription = "Ask your Galratec neighbors for real-time<br/>info about a specific place you want to see.";
		
		public int Position {
			get;
			set;
		}
		
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);			
		}
		
		/// <summary>
		/// Position 0 shows the welcome image with the default title and description. Positions 1
		/// to 3 each set their own image and text. Any other value keeps all the defaults,
		/// including the default image id.
		/// </summary>
		public override Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			int imageResourceId = DefaultImageResourceId;
			string title =  DefaultTitle;
			string description = DefaultDescription;

			switch(Position) {

			case 0:
				
				imageResourceId = Resource.Drawable.landing_welcome;
				break;

			case 1:

				imageResourceId = Resource.Drawable.startup_2;
				title = Title1;
				description = Description1;
				break;

			case 2:

				imageResourceId = Resource.Drawable.startup_3;
				title = Title2;
				description = Description2;
				break;

			case 3:
				
				imageResourceId = Resource.Drawable.startup_4;
				title = Title3;
				description = Description3;
				break;
			} 

			// Inflated with attachToRoot false because the fragment's host adds the returned view
			// to the container itself.
			View view = inflater.Inflate (Resource.Layout.StartupSliderFamgent, container, false);
			TextView titleTextView= view.FindViewById<TextView> (Resource.Id.TitleTextView);
			TextView descriptionTextView= view.FindViewById<TextView> (Resource.Id.DescriptionTextView);
			ImageView backgroundImageView = view.FindViewById<ImageView>(Resource.Id.BackgroundImageView);
			
			// Each view is filled only when the layout contains it, so a layout without one of
			// them still renders the rest.
			if (titleTextView != null) {
				titleTextView.Text = title;
			}

			if (descriptionTextView != null) {
				// Html.FromHtml turns the <br/> in each description into a line break.
				descriptionTextView.TextFormatted = Html.FromHtml(description);
			}

			if (backgroundImageView != null) {
				backgroundImageView.SetImageResource(imageResourceId);
			}

			return view;
		}
	}
}
