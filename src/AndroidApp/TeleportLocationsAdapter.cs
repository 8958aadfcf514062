/*
 * Lists teleport locations with their distance from a fixed current position, followed by one
 * extra "None of the Above" row. Place rows reuse a recycled view when its Tag holds a holder and
 * otherwise inflate a new one. The extra row is always inflated anew and shows a localized label.
 * Distances come from Android's Location.DistanceBetween in metres and are formatted for display.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Galratec.Core.Models;
using Android.Content;
using Galratec.Common;
using Android.Locations;
using Parse;

namespace Galratec.AndroidApp
{
    class TeleportLocationsAdapter : BaseAdapter<TeleportLocation>
    {
        private IList<TeleportLocation> _teleportLocations = null;
        private Context _context = null;
        private double _currentLatitude;
        private double _currentLongitude;

        public TeleportLocationsAdapter(Context context, IList<TeleportLocation> teleportLocations, double currentLatitude, double currentLongitude)            
        {
            this._context = context;
            this._teleportLocations = teleportLocations;
            _currentLatitude = currentLatitude;
            _currentLongitude = currentLongitude;
        }

        public event EventHandler<object> NeedMoreData;
        void OnNeedMoreData()
        {
            if (NeedMoreData != null)
            {
                NeedMoreData(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// One more than the number of places: 3 places give a Count of 4, with positions 0 to 2 as
        /// places and position 3 as the extra row.
        /// </summary>
        public override int Count
        {
            get { return this._teleportLocations.Count + 1; }
        }
       
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = null;

            if (position < this._teleportLocations.Count)
            {
                // A recycled view may be the "None of the Above" row, whose Tag is empty and whose
                // layout lacks the place views, so a place row is then inflated anew.
                view = convertView != null && convertView.Tag != null ? convertView : this.CreateNewView();
                // A newly inflated view gets its holder once, and a recycled view keeps the holder
                // it already has.
                view.Tag = view.Tag ?? TeleportLocationViewHolder.Create(view);

                var viewHolder = (TeleportLocationViewHolder)view.Tag;
                TeleportLocation location = this[position];

                try
                {
                    viewHolder.PlaceNameTextView.Text = location.Name;
                    viewHolder.DistanceTextView.Text = GetDisplayDistance(location.GeoPoint);
                    // Hides the divider under the last place, and shows it again when a recycled
                    // view moves to another position.
                    if (position == _teleportLocations.Count - 1)
                    {
                        viewHolder.HorizontalLineView.Visibility = ViewStates.Invisible;
                    }
                    else
                    {
                        viewHolder.HorizontalLineView.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception ex)
                {
                    // An error while filling a row is only logged, and the row is returned partly
                    // filled.
                    ErrorHelper.LogException(ex);
                }
            }
            else
            {
                // inflate a different view for the "None of the Above" result
                var li = LayoutInflater.From(_context);
                // This view is never reused from convertView and is given no Tag, which is how the
                // place branch recognizes and rejects it.
                view = li.Inflate(Resource.Layout.TeleportListTypeNoneItem, null);
                var textView = view.FindViewById<TextView>(Resource.Id.teleportText);
                textView.Text = Localized.GetLocaleItem((int)LocalizedItems.OOTBLocationNoneOfTheAbove);
            }

            return view;
        }

        public override TeleportLocation this[int position]
        {
            get
            {
                // Returns null for a null list. The last position is outside the list, so GetView
                // never calls this indexer there.
                return this._teleportLocations != null ? this._teleportLocations[position] : null;
            }
        }

        private string GetDisplayDistance(ParseGeoPoint teleportGeopoint)
        {
            float[] distances = new float[1];
            // DistanceBetween writes the distance in metres into the first array element, which is
            // why the array has room for just one value.
            Location.DistanceBetween(this._currentLatitude, this._currentLongitude, teleportGeopoint.Latitude, teleportGeopoint.Longitude, distances);
            float distanceToDisplay = distances[0];

            return distanceToDisplay.FormatDistanceForDisplay();
        }

        private View CreateNewView()
        {
            var li = this._context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            return li.Inflate(Resource.Layout.TeleportListItem, null);
        }
    }
}
