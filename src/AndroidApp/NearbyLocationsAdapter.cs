/*
 * Lists nearby places by name and vicinity, reusing rows through a holder stored in each view's
 * tag so that each row's controls are looked up only once, when it is inflated.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Galratec.Common.MapModels;

namespace Galratec.AndroidApp
{
    class NearbyLocationsAdapter : BaseAdapter<NearbyEntry>
    {
        /// <summary>
        /// Derives from Java.Lang.Object because View.Tag accepts only Java objects.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView textName;
            public TextView textAddress;
            public TextView textOtherSpecs;
        }

        private Context _context;
        /// <summary>
        /// Kept by reference; Count and the indexer read the caller's list as it stands at each
        /// call.
        /// </summary>
        private IList<NearbyEntry> _entryList;

        
        public NearbyLocationsAdapter(Context context, IList<NearbyEntry> entryList)
        {
            _context = context;
            _entryList = entryList;
        }


        public override NearbyEntry this[int position]
        {
            get { return _entryList[position]; }
        }

        public override int Count
        {
            get { return _entryList.Count(); }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                var inflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
                // With a null root the item's own root layout attributes are not applied, and the
                // list gives the row default layout parameters.
                view = inflater.Inflate(Resource.Layout.NearbyPlacesListItem, null);

                view.Tag = new ViewHolder
                {
                    textName = view.FindViewById<TextView>(Resource.Id.textNameNearby),
                    textAddress = view.FindViewById<TextView>(Resource.Id.textAddressNearby),
                    textOtherSpecs = view.FindViewById<TextView>(Resource.Id.textOtherSpecsAtPlace),
                };
            }

            // Each view reaching this line carries a holder, since new rows get one just above and
            // recycled rows were produced by this same method.
            var tag = view.Tag as ViewHolder;
            var entry = this[position];
            tag.textName.Text = entry.Name;
            tag.textAddress.Text = entry.Vicinity;
            // Invisible rather than Gone keeps the space for this text in every row.
            tag.textOtherSpecs.Visibility = ViewStates.Invisible;  // We don't know yet
            return view;
        }
    }
}
