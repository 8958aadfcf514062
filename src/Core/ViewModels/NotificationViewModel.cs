using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.Models;

namespace Galratec.Core.ViewModels
{
    public class NotificationViewModel : ViewModelBase<Notification>
    {
        public NotificationViewModel()
            : base()
        {
        }

        public async Task SaveNotification(Notification notification)
        {
            // The ACL grants read and write only to the target.
            notification.ACL = new ParseACL(notification.Target);
            await TaskHelper.RunWithRetry(notification.SaveAsync);
        }

        public async Task<int> CountUnreadForUser(User user)
        {
            return await TaskHelper.RunWithRetry(async () => await CoreQueryForUser(user, false).CountAsync());
        }

        public async Task<IEnumerable<Notification>> GetUnreadForUser(User user)
        {
            return await TaskHelper.RunWithRetry(async () => await CoreQueryForUser(user, false).FindAsync());
        }

        /// <summary>
        /// Returns the specified number (defaulting to twenty) of notifications sent to the specified user.
        /// </summary>
        /// <param name="user">User.</param>
        /// <param name="skip">Skip.</param>
        /// <param name="limit">Limit.</param>
        public async Task<IEnumerable<Notification>> GetRecentForUser(User user, int skip = 0, int limit = 20)
        {
            return await TaskHelper.RunWithRetry(async () => await CoreQueryForUser(user, null, skip, limit).FindAsync());
        }

        private ParseQuery<Notification> CoreQueryForUser(User user, bool? hasRead = null, int skip = 0, int limit = 20)
        {
            // The includes fetch the initiator and the post's author in the same request.
            ParseQuery<Notification> query = new ParseQuery<Notification>()
                .Include("initiator")
                .Include("post.createdBy")
                .WhereEqualTo("target", user);

            // A null hasRead adds no filter, so both read and unread notifications match.
            if (hasRead.HasValue)
            {
                query = query.WhereEqualTo("hasRead", hasRead.Value);
            }

            // Newest first, so skip and limit page backwards in time: skip 20, limit 20 returns
            // the 21st to 40th most recent.
            return query.Skip(skip).Limit(limit).OrderByDescending("createdAt");
        }

        /// <summary>
        /// Mark all unread notifications for the specified user as "read".
        /// </summary>
        /// <param name="user">User.</param>
        public async Task MarkAllReadForUser(User user)
        {
            // Each query returns at most the 20 newest unread notifications (skip 0, limit 20), and
            // the ones marked drop out of the next, so this goes on until a page comes back short.
            List<Notification> notifications;
            do
            {
                notifications = (await GetUnreadForUser(user)).ToList();
                foreach (var notification in notifications)
                {
                    notification.HasRead = true;
                    notification.ReadAt = DateTime.UtcNow;
                }

                // All changes go out in one batch, and a retry resends the whole batch.
                await TaskHelper.RunWithRetry(async () =>
                {
                    await ParseObject.SaveAllAsync(notifications);
                });
            } while (notifications.Count == 20);
        }
    }
}
