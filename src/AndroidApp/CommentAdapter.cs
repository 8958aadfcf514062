/*
 * Binds a list of comments to list rows, one row per comment, showing the author's avatar and
 * handle, the comment text and a relative creation time. The adapter keeps the caller's list
 * itself rather than a copy, so Count and the indexer read whatever that list holds when the list
 * view asks.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Galratec.Core.Models;
using Galratec.Common;

namespace Galratec.AndroidApp
{
    class CommentAdapter : BaseAdapter<Comment>
    {
        private Context _context;
        /// <summary>
        /// Held by reference from the constructor; both the row count and the row contents are read
        /// from it.
        /// </summary>
        private List<Comment> _comments;


        public CommentAdapter(Context context, List<Comment> comments)
        {
            _context = context;
            _comments = comments;
        }


        public override Comment this[int position]
        {
            get { return _comments[position]; }
        }


        public override int Count
        {
            get { return _comments.Count; }
        }


        /// <summary>
        /// The id is just the row position, so a row's id changes when comments are inserted or
        /// removed ahead of it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = null;

            try
            {
                // Recycled rows are reused as they are; new rows are inflated against the parent
                // with attachToRoot false, so the parent's layout parameters apply without the row
                // being added to it here.
                view = convertView ?? LayoutInflater.From(_context).Inflate(Resource.Layout.SpecComment, parent, false);

                var imageAvatar = view.FindViewById<CircularImageView>(Resource.Id.imageAvatarComment);
                var nametextview = view.FindViewById<TextView>(Resource.Id.nameTextViewc);
                var textcomment = view.FindViewById<TextView>(Resource.Id.textViewComment);
                var textTimeSince = view.FindViewById<TextView>(Resource.Id.textTimeSincec);

                var comment = this[position];
                imageAvatar.DisplayUser(comment.CreatedBy);
                nametextview.Text = comment.CreatedBy.Handle;
                textcomment.Text = comment.Text;
                textTimeSince.Text = comment.CreatedAt.ToGalratecDisplayTime();
            }
            catch (Exception ex)
            {
                // Binding failures are shown and logged instead of ending the list; the returned
                // view may then be partly filled, or null if inflation itself failed.
                ErrorHelper.DisplayAndLogException(_context, ex);
            }

            return view;
        }
    }
}
