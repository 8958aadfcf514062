/*
 * Holds the place name, distance and divider views of one place row, looked up once by Create and
 * then read through properties.
 */
using System;
using Android.Widget;
using Android.Views;

namespace Galratec.AndroidApp
{
	public class TeleportLocationViewHolder : Java.Lang.Object
	{
        public TeleportLocationViewHolder()
        {

        }

		public TextView PlaceNameTextView { get; set; }
		public TextView DistanceTextView { get; set; }
        public View HorizontalLineView { get; set; }

		/// <summary>
		/// Looks each view up by id; a view the layout lacks is left null.
		/// </summary>
		public static TeleportLocationViewHolder Create(View view)
		{
			var holder = new TeleportLocationViewHolder ();
            holder.PlaceNameTextView = view.FindViewById<TextView>(Resource.Id.placeNameTextView);
            holder.DistanceTextView = view.FindViewById<TextView>(Resource.Id.placeDistanceTextView);
			holder.HorizontalLineView = view.FindViewById<View> (Resource.Id.teleport_horizontal_line);
			return holder;
		}
	}
}
