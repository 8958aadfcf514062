/*
 * Backs the navigation icons in the action bar menu and routes navigation choices to their
 * screens. When the menu needs a view, OnCreateActionView(IMenuItem) records the item's id,
 * inflates the shared navigation layout and picks the icon by that id. Selection runs through the
 * static HandleSelection, which maps a menu id to one of the Do* methods, and each of these starts
 * a screen. The Do* methods are static and take the Activity or Context as a parameter, so
 * HandleSelection can route a choice without a provider instance. The click handlers are instance
 * wrappers that pass in the stored activity.
 */
using System;

using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

using Galratec.Core.Models;
using Galratec.Core.ViewModels;

using Parse;

namespace Galratec.AndroidApp
{
    class NavigationActionProvider : ActionProvider
    {
        /// <summary>
        /// Used to inflate the action view and passed to the Do* methods when a button is clicked.
        /// </summary>
        Activity activity;
        bool isSelected;
        /// <summary>
        /// Root of the inflated navigation_action layout; null until OnCreateActionView(IMenuItem)
        /// has run.
        /// </summary>
        View navigationAction;
        /// <summary>
        /// Captured in OnCreateActionView(IMenuItem); SetupImage and SetupButtonHandler switch on
        /// it, so they give the right icon or handler only after that call.
        /// </summary>
        int menuItemId;

        public NavigationActionProvider(Activity activity)
            : base(activity)
        {
            this.activity = activity;
        }

        public bool IsSelected {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// Does nothing if the menu has no item with this id or if the item's provider is a
        /// different type. It only ever sets the flag to true and never clears it on the other
        /// items.
        /// </summary>
        public static void SetSelected(IMenu menu, int menuItemId)
        {
            IMenuItem item = menu.FindItem(menuItemId);
            if (item != null)
            {
                var provider = item.ActionProvider as NavigationActionProvider;
                if (provider != null)
                {
                    provider.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Paints the inflated navigationAction view with a fixed color, so OnCreateActionView must
        /// have run first or navigationAction is still null.
        /// </summary>
        private void SetAsSelected(ImageButton button)
        {
            navigationAction.SetBackgroundColor(Color.ParseColor("#060805"));
        }

        /// <summary>
        /// Returns true once the id has matched a case and the matching screen has been started. It
        /// returns false for any other id, so the caller can pass the item on to its own handling.
        /// </summary>
        public static bool HandleSelection(Activity activity, IMenuItem menuItem)
        {
            bool isMenuItemHandled = true;

            switch (menuItem.ItemId)
            {
                case Resource.Id.menu_navigation_trending:
                    DoTrending(activity);
                    break;
                case Resource.Id.menu_navigation_myrequests:
                    DoMyRequests(activity);
                    break;
                case Resource.Id.menu_navigation_map:
                    DoMap(activity);
                    break;
                case Resource.Id.menu_navigation_notifications:
                    DoNotifications(activity);
                    break;
                case Resource.Id.menu_navigation_newcontent:
                    DoNewContent(activity);
                    break;
                case Resource.Id.menu_navigation_myspecs:
                    // This item shows a short toast and then opens the map, the same as the map
                    // item.
                    Toast.MakeText(activity, "Keeping around to check old handling", ToastLength.Short).Show();
                    DoMap(activity);
                    break;
                case Resource.Id.menu_navigation_profile:
                    DoProfile(activity);
                    break;
                default:
                    isMenuItemHandled = false;
                    break;
            }

            return isMenuItemHandled;
        }

        /// <summary>
        /// The view is built in the IMenuItem overload because the icon depends on the item's id;
        /// this overload gives no view.
        /// </summary>
        public override View OnCreateActionView()
        {
            return null;
        }

        public override View OnCreateActionView(IMenuItem menuItem)
        {
            // Stored before SetupImage runs, because SetupImage chooses the icon by this field.
            menuItemId = menuItem.ItemId;

            LayoutInflater inflater = LayoutInflater.FromContext(activity);
            // Inflated with no parent, so the layout's root is not attached to any view group
            // here; the menu places the returned view.
            this.navigationAction = inflater.Inflate(Resource.Layout.navigation_action, null);

            // The icon view is read as an ImageView, which is the type SetupImage expects.
            var button = navigationAction.FindViewById<ImageView>(Resource.Id.buttonNavIcon);
            this.SetupImage(button);

            return navigationAction;
        }

        private void SetupImage(ImageView imageView)
        {
            // Ids with no case here, such as notifications and new content, keep 0 and pass 0 to
            // SetImageResource.
            int resource = 0;
            switch (menuItemId)
            {
                case Resource.Id.menu_navigation_trending:
                    resource = Resource.Drawable.newnav_trending;
                    break;
                case Resource.Id.menu_navigation_myrequests:
                    resource = Resource.Drawable.newnav_specs;
                    break;
                case Resource.Id.menu_navigation_map:
                    resource = Resource.Drawable.emptynav_map;
                    break;
                case Resource.Id.menu_navigation_myspecs:
                    resource = Resource.Drawable.emptynav_needs;
                    break;
                case Resource.Id.menu_navigation_profile:
                    resource = Resource.Drawable.newnav_profile;
                    break;
            }

            imageView.SetImageResource(resource);
        }

        /// <summary>
        /// Ids without a case get no handler. Each call adds another subscription, so calling it
        /// twice on one button runs the handler twice per click.
        /// </summary>
        private void SetupButtonHandler(ImageButton button)
        {
            EventHandler handler = null;
            switch (menuItemId)
            {
                case Resource.Id.menu_navigation_trending:
                    handler = TrendingHandler;
                    break;
                case Resource.Id.menu_navigation_myrequests:
                    handler = MyRequestsHandler;
                    break;
                case Resource.Id.menu_navigation_map:
                    handler = MapHandler;
                    break;
                case Resource.Id.menu_navigation_myspecs:
                    handler = MySpecsHandler;
                    break;
                case Resource.Id.menu_navigation_profile:
                    handler = ProfileHandler;
                    break;
            }

            if (handler != null)
            {
                button.Click += handler;
            }
        }

        /// <summary>
        /// Each handler only forwards to the static Do* method for its item, passing in the
        /// activity stored by the constructor.
        /// </summary>
        private void TrendingHandler(object sender, EventArgs e)
        {
            DoTrending(activity);
        }

        private void MyRequestsHandler(object sender, EventArgs e)
        {
            DoMyRequests(activity);
        }

        private void MapHandler(object sender, EventArgs e)
        {
            DoMap(activity);
        }

        private void MySpecsHandler(object sender, EventArgs e)
        {
            DoMySpecs(activity);
        }

        private void ProfileHandler(object sender, EventArgs e)
        {
            DoProfile(activity);
        }

        private static void ShowComingSoon(Context context)
        {
            var intent = new Intent(context, typeof(ComingSoonActivity));
            // ClearTop makes Android finish any activities above an existing ComingSoonActivity in
            // the task and bring that one forward, instead of stacking a new copy.
            intent.AddFlags(ActivityFlags.ClearTop);
            context.StartActivity(intent);
        }

        private static void DoTrending(Context context)
        {
            NearbyActivity.Show(context);
        }

        private static void DoMyRequests(Context context)
        {
            MyRequestsActivity.Show(context);
        }

        private static void DoMap(Activity activity) {
            MapActivity.Show(activity, null, false);
        }

        private static void DoNotifications(Activity activity)
        {
            NotificationsActivity.Show(activity);
        }

        private static void DoNewContent(Activity activity)
        {
            // Started for a result with RequestCode.PostSpec, so the outcome comes back to the
            // calling activity's OnActivityResult under that code.
            CombinedCreateRequestPostSpecActivity.ShowForResult(activity, RequestCode.PostSpec);
        }

        private static void DoMySpecs(Context context)
        {
            MySpecsActivity.Show(context);
        }

        private static void DoProfile(Context context)
        {
           // The profile choice opens HomeView.
           HomeView.Show(context);
        }
    }
}
