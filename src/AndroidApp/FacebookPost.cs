/*
 * Wraps the callback-based Facebook SDK session and request APIs in Tasks so callers can await
 * posting to the user's feed. The static Post and Authorize entry points each create a new
 * instance. That instance stores the activity, a ManualResetEvent and the error reported by the
 * SDK callback. A Task.Run worker blocks on the event until OnCompleted or Call signals it, then
 * rethrows any captured exception. PostIfUserOptedIn reads a shared preference, authorizes when
 * the publish permission is missing, then posts. The hosting activity passes its activity results
 * to the static OnActivityResult so the active session receives them.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.OS;
using Android.Widget;
using Xamarin.Facebook;
using Xamarin.Facebook.Model;
using Xamarin.Facebook.Widget;
using Session = Xamarin.Facebook.Session;
using Galratec.Core.Models;


namespace Galratec.AndroidApp
{
    /// <summary>
    /// A static helper to simplify posting to the user's Facebook feed
    /// </summary>
    class FacebookPost: Java.Lang.Object, Request.ICallback, Session.IStatusCallback, LoginButton.IUserInfoChangedCallback
    {
        public FacebookPost()
            : base()
        {
        }

        /// <summary>
        /// Facebook permission that is checked and requested for feed publishing; Permissions wraps
        /// it in the array form that the SDK request objects take.
        /// </summary>
        private const string PostToFeedPermission = "publish_actions";
        private static readonly string[] Permissions = new[] { PostToFeedPermission };    
        
        /// <summary>
        /// True only when an active session exists and already holds the publish permission; when a
        /// session exists, each permission it has is logged first as a debug aid.
        /// </summary>
        public static bool IsPermissionGranted
        {
            get
            {
                if (Session.ActiveSession != null)
                {
                    foreach (string item in Session.ActiveSession.Permissions)
                        LogHelper.Debug(" Facebook Permission:" + item);
                }
                
                return Session.ActiveSession != null && Session.ActiveSession.IsPermissionGranted(PostToFeedPermission);
            }
        }

        /// <summary>
        /// common helper for posting a spec to Facebook if the user has opted in via settings
        /// </summary>
        public static async Task PostIfUserOptedIn(Activity activity, Spec spec)
        {
            // The preference defaults to false, so nothing is posted until the user turns
            // auto-share on; the preferences object is disposed right after the read.
            bool autoPostToFacebook;
            using (var prefs = PreferenceManager.GetSharedPreferences(activity))
            {
                autoPostToFacebook = prefs.GetBoolean("FacebookAutoShare", false);
            }
            if (autoPostToFacebook)
            {
                // Authorization runs first only when the publish permission is missing; if it
                // faults, the exception propagates from the await and Post is never reached.
                if (!IsPermissionGranted)
                    await Authorize(activity);

                //now post it
                await Post(activity, spec.Title, spec.GetGalratecWebPageUrl());

                // The toast is shown only after the post task completes without throwing.
                Toast.MakeText(activity, "Posted to FB Feed", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// common helper for using the OAuth Facebook Service if the user has opted in via settings
        /// </summary>
        public static async Task PostIfUserOptedIn(Activity activity, Post post)
        {
            // Same opt-in and authorize-then-post sequence as the Spec overload, but it sends the
            // post text and its web page link and shows no toast.
            bool autoPostToFacebook;
            using (var prefs = PreferenceManager.GetSharedPreferences(activity))
            {
                autoPostToFacebook = prefs.GetBoolean("FacebookAutoShare", false);
            }
            if (autoPostToFacebook)
            {
                if (!IsPermissionGranted)
                    await Authorize(activity);

                //now post it
                await Post(activity, post.Text, post.GetGalratecWebPageUrl());
            }
        }

        /// <summary>
        /// Each call gets its own instance, so separate posts do not share the completion event or
        /// the error field.
        /// </summary>
        public static Task Post(Activity activity, string message, string link, string caption=null)
        {
            FacebookPost provider = new FacebookPost();
            return provider.InternalSend(activity, message, link, caption);
        }

        public static Task Authorize(Activity activity)
        {
            FacebookPost provider = new FacebookPost();
            return provider.InternalAuthorize(activity);
        }

        /// <summary>
        /// Returns true only when an active session exists and accepts the result; the Result enum
        /// is cast to int for the SDK call, and with no session the result is ignored.
        /// </summary>
        public static bool OnActivityResult(Activity activity, int requestCode, Result resultCode, Intent data)
        {
            if (Session.ActiveSession != null)
                return Session.ActiveSession.OnActivityResult(activity, requestCode, (int)resultCode, data);

            return false;
        }

        Activity activity;

        /// <summary>
        /// Signalled by OnCompleted or Call; a worker thread blocks on it so the caller receives an
        /// awaitable Task instead of a callback.
        /// </summary>
        ManualResetEvent completionEvent;
        
        /// <summary>
        /// Error captured by OnCompleted and rethrown on the waiting worker thread.
        /// </summary>
        private FacebookException facebookException;

        Task InternalSend(Activity activity, string message, string link, string caption=null)
        {
            this.activity = activity;
            // A fresh unsignalled event and a cleared error for each send, so state from an
            // earlier call cannot leak into this one.
            completionEvent = new ManualResetEvent(false);
            facebookException = null;

            // Only non-null values become Graph parameters; for example Post(a, "Hi", url) sends
            // message and link but no caption.
            var arguments = new Bundle();
            if (message != null)
                arguments.PutString("message", message);
            if (link != null)
                arguments.PutString("link", link);
            if (caption != null)
                arguments.PutString("caption", caption);

            // Graph POST to the me/feed edge of the active session, with this instance as the
            // callback that receives the Response.
            Request request = new Request(Session.ActiveSession, "me/feed", arguments, HttpMethod.Post, this);
            request.ExecuteAsync();

            // WaitOne blocks a thread-pool thread, not the caller, until OnCompleted sets the
            // event; any captured FacebookException then becomes the task's fault.
            return Task.Run(() => {
                completionEvent.WaitOne();
                if (facebookException != null)
                    throw facebookException;
            });
        }

        /// <summary>
        /// Stores the SDK error before setting the event, so the waiting thread sees it once it
        /// wakes.
        /// </summary>
        public void OnCompleted(Response response)
        {
            if (response.Error != null)
                facebookException = response.Error.Exception;
            completionEvent.Set();
        }
 
        Task InternalAuthorize(Activity activity)
        {
            this.activity = activity;

            // A null event marks the case where no login or permission step is needed.
            completionEvent = null;

            // A missing or closed session needs a full login opened for publishing; an open
            // session that lacks the permission only needs the extra publish permission.
            if (Session.ActiveSession == null || Session.ActiveSession.IsClosed)
            {
                completionEvent = new ManualResetEvent(false);
                DoLogin();
            }
            else if (!Session.ActiveSession.IsPermissionGranted(PostToFeedPermission))
            {
                completionEvent = new ManualResetEvent(false);
                DoRequestPostToFeedPermission();
            }

            if (completionEvent != null)
            {
                // Waits until Call signals, then rethrows any session error it stored.
                return Task.Run(() => {
                    completionEvent.WaitOne();

                    if (authException != null)
                        throw authException;
                });
            }

            // Already authorized: a completed task is returned, so awaiting it continues at once.
            return Task.FromResult<bool>(true);
        }

        private void DoRequestPostToFeedPermission()
        {
            Session currentSession = Session.ActiveSession;
            // Asks the current session for the publish permission; request code 800 is the code
            // the resulting activity result carries back to OnActivityResult.
            Session.NewPermissionsRequest request = new Session.NewPermissionsRequest(activity, Permissions);
            request.SetCallback(this);
            request.SetRequestCode(800);
            currentSession.RequestNewPublishPermissions(request);
        }

        private void DoLogin()
        {
            // Replaces the active session with a new one bound to the application context, then
            // opens it for publishing with the permission requested up front.
            Session session = new Session(activity.ApplicationContext);
            Session.ActiveSession = session;
            Session.OpenRequest request = new Session.OpenRequest(activity);
            request.SetPermissions(Permissions);
            request.SetCallback(this);
            session.OpenForPublish(request);
        }

        /// <summary>
        /// Session status callback: stores the exception, which may be null, and releases the
        /// waiter on an error or once the session is opened or its token is updated; any other
        /// state leaves the waiter blocked.
        /// </summary>
        public void Call(Session session, SessionState state, Java.Lang.Exception ex)
        {
            authException = ex;

            if (authException != null || state == SessionState.Opened || state == SessionState.OpenedTokenUpdated)
                completionEvent.Set();
        }

        System.Exception authException;

        /// <summary>
        /// Login button callback: a null user is ignored; otherwise it requests the publish
        /// permission.
        /// </summary>
        public void OnUserInfoFetched(Xamarin.Facebook.Model.IGraphUser user)
        {
            if (user == null)
                return;

            Session currentSession = Session.ActiveSession;
            SessionState state = currentSession.State;

            DoRequestPostToFeedPermission();  //now request the required post to feed access
        }
    }
}
