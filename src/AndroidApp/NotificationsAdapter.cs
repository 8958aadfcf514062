/*
 * Feeds a notification list that shows a single placeholder card when there are no notifications,
 * and otherwise one row per notification with avatar, message, relative time and a read marker.
 * While rows are bound, the adapter raises NeedMoreData as the second-to-last row is shown, so its
 * owner can load more entries into the list it passed in.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Galratec.Core.Models;
using Galratec.Common;

namespace Galratec.AndroidApp
{
    class NotificationsAdapter : BaseAdapter<Notification>
    {
        private IList<Notification> _notifications;
        private Context _context;


        public NotificationsAdapter(Context context, IList<Notification> notifications)
        {
            _context = context;
            _notifications = notifications;
        }


        public override Notification this[int position]
        {
            // Returns null when no list was given; GetView never reaches this then, because its
            // empty check returns first.
            get { return _notifications != null ? _notifications[position] : null; }
        }


        public override int Count
        {
            // A null or empty list reports one row so the placeholder card has a slot: zero
            // notifications give Count 1, five give 5.
            get { return IsNoNotifications ? 1 : _notifications.Count; }
        }


        bool IsNoNotifications
        {
            get { return _notifications == null || _notifications.Count == 0; }
        }


        public override long GetItemId(int position)
        {
            return position;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (IsNoNotifications)
            {
                // The placeholder is inflated afresh on every call rather than taken from
                // convertView, and its two texts are filled from localized entries.
                var noSpecsView = CreateNoNotificationsCard();
                noSpecsView.FindViewById<TextView>(Resource.Id.textNoNotificationsTitle).Text = Localized.GetLocaleItem(94);
                noSpecsView.FindViewById<TextView>(Resource.Id.textNoNotificationsHashtag).Text = Localized.GetLocaleItem(95);
                return noSpecsView;
            }

            // Note that we're recyling old views, so be sure and init each control
            var view = convertView ?? CreateNewView();

            var imageAvatar = view.FindViewById<CircularImageView>(Resource.Id.imageAvatarAtNotification);
            var textMessage = view.FindViewById<TextView>(Resource.Id.textMessageAtNotification);
            var imageNew = view.FindViewById<ImageView>(Resource.Id.imageNew);
            var textTimeSince = view.FindViewById<TextView>(Resource.Id.textTimeSince);

            var notification = this[position];

            // Both branches set the marker and background because a recycled row may still show
            // the other state: read rows are white with the marker hidden, unread rows light grey
            // with it shown.
            if (notification.HasRead)
            {
                imageNew.Visibility = ViewStates.Invisible;
                view.SetBackgroundColor(Color.Rgb(255, 255, 255));
            }
            else
            {
                imageNew.Visibility = ViewStates.Visible;
                view.SetBackgroundColor(Color.Rgb(245, 245, 245));
            }

            imageAvatar.DisplayUser(notification.Initiator);
            textMessage.Text = notification.Message;
            textTimeSince.Text = notification.CreatedAt.ToGalratecDisplayTime();

            // Ask for more data when nearing the end of the list
            if (position == (Count - 2))
            {
                OnNeedMoreData();
            }

            return view;
        }


        private View CreateNewView()
        {
            var inflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            // Inflated with no parent, so the item root's layout attributes are not applied and
            // the list supplies defaults.
            return inflater.Inflate(Resource.Layout.NotificationListItem, null);
        }


        private View CreateNoNotificationsCard()
        {
            var inflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            return inflater.Inflate(Resource.Layout.NoNotificationsYetView, null);
        }


        /// <summary>
        /// Raised with EventArgs.Empty as its argument; with no handler attached nothing happens.
        /// </summary>
        public event EventHandler<object> NeedMoreData;
        private void OnNeedMoreData()
        {
            if (NeedMoreData != null)
            {
                NeedMoreData(this, EventArgs.Empty);
            }
        }
    }
}
