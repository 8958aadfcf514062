/*
 * Shows a single card with a fixed message, formatted as HTML, whatever position is asked for. The
 * message is set once in the constructor, and a reused view gets the same text again.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Text;

namespace Galratec.AndroidApp
{
    internal class TextOnACardAdapter : BaseAdapter<string>
    {
        // IDs of UI elements on the layout.

        private const int MessageTextFieldId = Resource.Id.placeHolderMessageTextView;

        // Number of items in the DataList.
        private const int MessageCount = 1;

        private readonly string messageText;

        private Context context;

        public TextOnACardAdapter(Context context, string messageText)
        {
            this.context = context;
            this.messageText = messageText;
        }

        #region implemented abstract members of BaseAdapter

        /// <summary>
        /// Every position returns the same message.
        /// </summary>
        public override string this[int position]
        {
            get { return messageText; }
        }

        public override int Count
        {
            get { return MessageCount; }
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
                // Inflating with the parent and false takes the parent's layout parameters without
                // adding the view to it; the list adds it.
                view = convertView ?? LayoutInflater.From(this.context).Inflate(Resource.Layout.PlaceholderMessageLayout, parent, false);

                var textLabel = view.FindViewById<TextView>(MessageTextFieldId);
                if (textLabel != null)
                {
                    // Html.FromHtml renders the markup in the message, so tags in it show as
                    // formatting and not as text.
                    textLabel.TextFormatted = Html.FromHtml(this.messageText);
                }
            }
            catch (Exception e)
            {
                // On failure the error is shown and logged, and the view, possibly null, is
                // returned.
                ErrorHelper.DisplayAndLogException(this.context, e);
            }
            return view;
        }

        #endregion
    }
}
