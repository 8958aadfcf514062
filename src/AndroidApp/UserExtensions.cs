/*
 * Shows a user's handle in a TextView, first fetching the user's data when it is not yet loaded.
 * Failures go to the error helper, because the caller cannot await the method.
 */
using System;

using Android.Content;
using Android.Widget;

using Parse;

using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
    static class UserExtensions
    {
        /// <summary>
        /// The method is async void, so it returns at its first await and callers cannot wait for
        /// the text. A null user leaves the text unchanged.
        /// </summary>
        public async static void DisplayHandle(this User user, Context context, TextView textView)
        {
            try
            {
                if (user != null)
                {
                    if (user.IsDataAvailable) 
                    {
                        textView.Text = user.Handle;
                    }
                    else 
                    {
                        User fetchedUser = await user.FetchIfNeededAsync();
                        // A fetched user with no handle shows "<NULL>".
                        textView.Text = fetchedUser.Handle != null ? fetchedUser.Handle : "<NULL>";
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(context, "Error loading Specs", ex);
            }
        }
    }
}
