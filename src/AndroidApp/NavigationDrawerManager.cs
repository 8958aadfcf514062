/*
 * Builds and runs the side navigation drawer for a host activity, including the toggle icon in the
 * action bar, the user's handle and a list of options. The activity calls OnCreate once its
 * content view holds the drawer layout. It then forwards OnPostCreate, OnConfigurationChanged and
 * OnOptionsItemSelected here, so the toggle keeps in step with the drawer. A list click closes the
 * drawer and turns the clicked position into a DrawerOptions value that picks the action.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;

using Android.Support.V4.App;
using Android.Support.V4.Widget;

using Android.Views;
using Android.Widget;

using Galratec.AndroidApp;
using Galratec.Core.ViewModels;

using Parse;

namespace Galratec.AndroidApp
{
    public class NavigationDrawerManager
    {
        const int DrawerLayoutId = Resource.Id.myDrawerLayout;
        const int ListOptionsId = Resource.Id.listOptions;
        const int TextUserHandleLayoutId = Resource.Id.textUserHandle;
        /// <summary>
        /// Start gravity as an int, the form SetDrawerShadow and CloseDrawer take; it puts the
        /// drawer on the leading edge.
        /// </summary>
        const int GravityStart = (int)GravityFlags.Start;

        /// <summary>
        /// Each value is a list position, so values must stay in the same order as the options
        /// array.
        /// </summary>
        public enum DrawerOptions 
        {
            Settings = 0
        };

        /// <summary>
        /// Labels are localized once, when the type is first used, so a locale change later in the
        /// process does not update them.
        /// </summary>
        static readonly string[] options = new string[] {
                Galratec.Common.Localized.GetLocaleItem(Galratec.Common.Localized.LocaleItems.Settings)
            };

        private Activity activity;
        private DrawerLayout drawerLayout;
        private TextView textUserHandle;
        private ListView listOptions;
        private ActionBarDrawerToggle drawerToggle;

        private Handler handler = new Handler();

        public NavigationDrawerManager() 
        { 
        }

        /// <summary>
        /// The lookups below only work once the activity's content view holds these ids.
        /// InflateAndAttach runs before the other setup steps so that views it adds can be found by
        /// the lookups after it.
        /// </summary>
        public void OnCreate(Activity containerActivity)
        {
            this.activity = containerActivity;
            this.drawerLayout = activity.FindViewById<DrawerLayout>(DrawerLayoutId);
            drawerLayout.SetDrawerShadow(Resource.Drawable.newcardshadow, GravityStart);

            this.drawerToggle = new ActionBarDrawerToggle(
                activity,                             /* host Activity */
                drawerLayout,                         /* DrawerLayout object */
                Resource.Drawable.ic_drawer,          /* nav drawer image to replace 'Up' caret */
                Resource.String.drawer_open,          /* "open drawer" description for accessibility */
                Resource.String.drawer_close          /* "close drawer" description for accessibility */
            );

            // Without an action bar this step is skipped and the drawer can still be pulled open
            // by hand. With one, the home button is turned on so the toggle icon can be pressed.
            if (activity.ActionBar != null) 
            {
                activity.ActionBar.SetDisplayHomeAsUpEnabled(true);
                activity.ActionBar.SetHomeButtonEnabled(true);
            }

            InflateAndAttach();
            SetupUserInfo();
            SetupOptionList();

            RefreshUserInfo();
        }

        /// <summary>
        /// Call this from the activity's OnPostCreate, after its state is restored, so the toggle
        /// icon shows whether the drawer is open.
        /// </summary>
        public void OnPostCreate()
        {
            this.drawerToggle.SyncState();
        }

        public void OnConfigurationChanged(Configuration newConfig)
        {
            this.drawerToggle.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// The enum value is used as the list position, so SetupOptionList must have run first.
        /// </summary>
        public void SetSelection(DrawerOptions drawerOptions)
        {
            listOptions.SetItemChecked((int)drawerOptions, true);
        }

        /// <summary>
        /// True means the toggle used the press, for example on the home icon, and the activity
        /// should stop handling that item.
        /// </summary>
        public bool OnOptionsItemSelected(IMenuItem item)
        {
            return drawerToggle.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Safe to call at any time; without the handle view it does nothing. When there is no
        /// current user, or the user has no handle, it shows "Login Required".
        /// </summary>
        public void RefreshUserInfo()
        {
            if (textUserHandle != null) 
            {
                var user        = UserViewModel.Current.User;
                var userHandle  = (user != null && user.Handle != null ? user.Handle : "Login Required");

                textUserHandle.Text = userHandle;
            }
        }

        private void InflateAndAttach()
        {
            // If the layout has no itemListMain container, no drawer contents are added.
            ViewGroup itemList = activity.FindViewById<ViewGroup>(Resource.Id.itemListMain);
            if (itemList != null)
            {
                LayoutInflater inflater = LayoutInflater.FromContext(activity);
                // attachToRoot is true, so the inflated contents are added straight into itemList.
                inflater.Inflate(Resource.Layout.navigation_drawer_contents, itemList, true);
            }
        }

        private void SetupUserInfo()
        {
            textUserHandle = activity.FindViewById<TextView>(TextUserHandleLayoutId);

            textUserHandle.Touch += (sender, e) => 
                {
            };

            if (textUserHandle != null) 
            {
                // Marks touches on the handle as handled so they stop at this view and are not
                // passed on.
                textUserHandle.Touch += (sender, e) => { 
                    e.Handled = true;
                };
            }
        }

        private void SetupOptionList()
        {
            listOptions = activity.FindViewById<ListView>(ListOptionsId);
            // Rows show the options strings in order, so row index equals the DrawerOptions value.
            listOptions.Adapter = new ArrayAdapter<string>(activity, Resource.Layout.drawer_list_item, options);
            listOptions.ItemClick += listOptions_ItemClick;
        }


        /// <summary>
        /// The drawer closes before the action runs. Positions without a matching case only close
        /// it.
        /// </summary>
        private void listOptions_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            drawerLayout.CloseDrawer(GravityStart);
            DrawerOptions drawerOptions = (DrawerOptions)e.Position;
            switch (drawerOptions) {
                case DrawerOptions.Settings:      HandledOptionSettings();    break;
            }
        }

        private void ShowComingSoon()
        {
            var intent = new Intent(activity, typeof(ComingSoonActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            activity.StartActivity(intent);
        }

        #region Handle Navigation Selections

        private void HandledOptionFeed()
        {
        }


        private void HandledOptionMap()
        {
            MapActivity.Show(activity, null, false);
        }

        private void HandledOptionMapOld()
        {
            MapActivity.Show(activity, null, false);
        }

        private void HandledOptionMySpecs()
        {
            MySpecsActivity.Show(activity);
        }
        
        private void HandledOptionSettings()
        {
            // Starts the settings screen by type, with no extra flags.
            activity.StartActivity(typeof(SettingsView));
        }

        private void HandledOptionInviteFriends()
        {
            ShowComingSoon();
        }

        private void HandledOptionSupport()
        {
            ShowComingSoon();
        }


        #endregion
    }
}
