/*
 * Shows a user's recent activity, one row per entry, with an action icon and phrase, a title taken
 * from the comment or the post, a relative time and, when the post has one, its medium image. Each
 * bind clears the recycled row first and then fills it. The image loads asynchronously from the
 * shared spec cache or over HTTP, and the URL kept in the image view's tag stops a late load from
 * landing on a row since rebound to another entry.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Common;

namespace Galratec.AndroidApp
{
    class RecentActivityAdapter : BaseAdapter<Activity>
    {
        private Context _context;
        /// <summary>
        /// Its handle starts the action phrase of every row, whichever activity the row shows.
        /// </summary>
        private User _user;
        private List<Activity> _sparkActivities;


        public RecentActivityAdapter(Context context, User user, List<Activity> sparkActivities)
        {
            _context = context;
            _user = user;
            _sparkActivities = sparkActivities;
        }


        public override Activity this[int position]
        {
            get { return _sparkActivities[position]; }
        }


        public override int Count
        {
            get { return _sparkActivities.Count; }
        }


        public override long GetItemId(int position)
        {
            return position;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = null;

            try
            {
                view = convertView ?? LayoutInflater.From(_context).Inflate(Resource.Layout.RecentActivityListItem, parent, false);

                var imageAction = view.FindViewById<ImageView>(Resource.Id.imageAction);
                var textAction = view.FindViewById<TextView>(Resource.Id.textAction);
                var textTitle = view.FindViewById<TextView>(Resource.Id.textTitle);
                var textTime = view.FindViewById<TextView>(Resource.Id.textTimeSinceAtShowDetailsTop);
                var imagePost = view.FindViewById<ImageView>(Resource.Id.imagePost);

                // A recycled row still holds the previous entry's icon, texts and image, so
                // everything is reset first; the post image is hidden and shown again only if this
                // entry has one.
                ClearAll(imageAction, textAction, textTitle, textTime, imagePost);
                var sparkActivity = this[position];
                DisplayActionValues(sparkActivity, imageAction, textAction);
                DisplayTitle(sparkActivity, textTitle);
                textTime.Text = sparkActivity.CreatedAt.ToGalratecDisplayTime();

                // Not awaited, so GetView returns the row before any download or decode finishes.
                DisplayImage(sparkActivity, imagePost);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(_context, ex);
            }

            return view;
        }

        private void ClearAll(ImageView imageAction, TextView textAction, TextView textTitle, TextView textTime, ImageView imagePost)
        {
            imageAction.SetImageDrawable(null);
            textAction.Text = string.Empty;
            textTitle.Text = string.Empty;
            textTime.Text = string.Empty;
            imagePost.SetImageDrawable(null);
            imagePost.Visibility = ViewStates.Gone;
        }

        private void DisplayActionValues(Activity sparkActivity, ImageView imageAction, TextView textAction)
        {
            // Action types other than the three below keep the upvote icon and the literal text
            // "default".
            int resourceId = Resource.Drawable.UpVoteButtonLandscapeLarge;  // Default action
            string localizedText = "default";

            switch (sparkActivity.ActionType)
            {
                case "post":
                    resourceId = Resource.Drawable.action_post_new_1px;
                    localizedText = Localized.GetLocaleItem(109);  // "posted a new Spec";
                    break;
                case "comment":
                    resourceId = Resource.Drawable.action_comment_bubble_1px;
                    // Without a comment object the localized word gets " on" appended, and the
                    // title below then falls back to the post text or location.
                    localizedText = sparkActivity.Comment == null ? Localized.GetLocaleItem(110) + " on" : Localized.GetLocaleItem(110);  // "commented"
                    break;
                case "vote":
                    resourceId = Resource.Drawable.UpVoteButtonLandscapeLarge;
                    localizedText = Localized.GetLocaleItem(111);  // "upvoted";
                    break;
                default:
                    break;
            }

            imageAction.SetImageResource(resourceId);
            textAction.Text = _user.Handle + " " + localizedText;
        }

        private void DisplayTitle(Activity sparkActivity, TextView textTitle)
        {
            // The title prefers the comment text, then non-blank post text, then a localized
            // prefix joined to the post's display location; the post is read only when there is no
            // comment.
            string title;

            if (sparkActivity.Comment != null)
            {
                title = sparkActivity.Comment.Text;
            }
            else if (!String.IsNullOrWhiteSpace(sparkActivity.Post.Text))
            {
                title = sparkActivity.Post.Text;
            }
            else
            {
                title = Localized.GetLocaleItem(108) + sparkActivity.Post.GetDisplayLocation();  // "new Spec at " 
            }

            textTitle.Text = title;
        }

        private async void DisplayImage(Activity sparkActivity, ImageView imagePost)
        {
            // Posts without a medium image leave the image view hidden, as ClearAll set it.
            if (sparkActivity.Post.MediumImage == null)
            {
                return;
            }

            var imageUrl = sparkActivity.Post.MediumImage.Url.AbsoluteUri;
            imagePost.Visibility = ViewStates.Visible;
            // Looked up by post id; a null entry means nothing is cached yet, so the image is
            // downloaded.
            var specCache = Global.Instance.SpecListCache[sparkActivity.Post.ObjectId];
            // Set before any await so the finished load can check that this view still belongs to
            // the same image.
            imagePost.Tag = imageUrl;

            byte[] result = null;

            try
            {
                if (specCache != null)
                {
                    result = specCache.SubmittalPictureBitmap;
                }
                else
                {
                    // Fetch is attempted with up to 3 tries.
                    result = await TaskHelper.RunWithRetry(() => Global.HttpClient.GetByteArrayAsync(imageUrl), 3);
                }

                if (result != null)
                {
                    // The bytes are stored again under the post id whether they came from the
                    // cache or the network, with null passed for the other cached value.
                    Global.Instance.SpecListCache.Add(sparkActivity.Post.ObjectId, null, result);
                    using (var bitmap = await BitmapFactory.DecodeByteArrayAsync(result, 0, result.Length))
                    {
                        var tag = imagePost.Tag.ToString();
                        // If the row was recycled and rebound during the awaits, its tag now holds
                        // another URL and this bitmap is not shown.
                        if (String.Equals(tag, imageUrl))
                        {
                            imagePost.SetImageBitmap(bitmap);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the lookup, the download after its tries, or decoding are shown and
                // logged, and the image view stays empty.
                ErrorHelper.DisplayAndLogException(_context, "Error displaying recent activity image", ex);
            }
        }
    }
}
