/*
 * Shows a user's profile picture as a circle inside a colored ring, and opens that user's HomeView
 * when tapped. The DisplayUser overloads first show a spinner. They then look up the picture bytes
 * by URL in a static cache shared by all instances, download them with retries on a miss, store
 * them, decode them, and set the bitmap only if the view still shows the same user. OnMeasure
 * derives the inner image size from the measured size minus the border on both sides. OnDraw
 * scales the current bitmap to that size and paints it as a disc over a larger border disc.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
    class CircularImageView : ImageView
    {
        /// <summary>
        /// Upper bound on cached pictures; TrimCache evicts before each insert, so the count after
        /// SaveToCache stays at or below this.
        /// </summary>
        const int MaxCacheEntries = 10;
        /// <summary>
        /// Number of attempts passed to TaskHelper.RunWithRetry for each download.
        /// </summary>
        const int MaxTries = 3;

        const int BorderWidthDP = 1;
        /// <summary>
        /// Border thickness in pixels; starts from BorderWidthDP converted in Setup, and
        /// SetBorderWidth can replace it.
        /// </summary>
        int borderWidth;
        /// <summary>
        /// Inner image size in pixels, set by OnMeasure as the measured size minus the border on
        /// both sides; OnDraw and the unspecified case of MeasureWidth read it back.
        /// </summary>
        int viewWidth;
        int viewHeight;

        Bitmap image;
        Paint paint;
        Paint paintBorder;
        BitmapShader shader;
        /// <summary>
        /// Of postUser and user, postUser is checked first when a click decides which profile to
        /// open.
        /// </summary>
        IndexedPost.PostCreator postUser;
        User user;

        const int DefaultImageResourceId = Resource.Drawable.NoAvatar_Icon;

        public CircularImageView (Context context) : base(context){Setup();}
        public CircularImageView(Context context, IAttributeSet attrs) : base(context, attrs) { Setup(); }
        public CircularImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Setup(); }

        public bool ViewProfileEnabled                  { get; set; }

        void Setup ()
        {
            // The 1 dp border becomes a pixel count for this screen, so the ring keeps the same
            // physical thickness across densities.
            borderWidth = ScreenMetricsHelper.ConvertDPToPixels (this.Context, BorderWidthDP);

            //init paint
            paint = new Paint ();
            paint.AntiAlias = true;

            paintBorder = new Paint ();
            // paintBorder must exist before this call, since SetBorderColor skips the color when
            // the paint is null.
            SetBorderColor (Color.ParseColor ("#27AA81"));
            paintBorder.AntiAlias = true;

            this.Click          += ClickHandler;
            this.ViewProfileEnabled = true;
        }

        void ClickHandler (object sender, EventArgs e)
        {
            // Lets a caller turn off profile navigation while keeping the image; Setup turns it on
            // by default.
            if (ViewProfileEnabled == false) {
                return;
            }

            Global.Instance.GATracker.SendEvent("uiaction", "Content", "UserThumbnail");
            
            // A creator set by the PostCreator overload takes precedence; if both fields are set,
            // the user field is not used.
            if (postUser != null) {
                HomeView.Show (this.Context, postUser);
            } else if (user != null) {
                HomeView.Show (this.Context, user);
            }
        }

        public void SetBorderWidth (int borderWidth)
        {
            this.borderWidth = borderWidth;
            this.Invalidate ();
        }

        public void SetBorderColor (Color borderColor)
        {
            if (paintBorder != null) {
                paintBorder.Color = borderColor;
            }
            this.Invalidate ();
        }

        void LoadBitmap ()
        {
            // Only a BitmapDrawable yields a bitmap; for any other drawable type, image keeps the
            // bitmap read on an earlier draw.
            var bitmapDrawable = Drawable as BitmapDrawable;

            if (bitmapDrawable != null) {
                image = bitmapDrawable.Bitmap;
            }
        }

        protected override void OnDraw (Canvas canvas)
        {
            try
            {
                LoadBitmap();

                // init shader
                if (image != null)
                {
                    var viewWidth = canvas.Width;
                    var viewHeight = canvas.Height;

                    // The bitmap is rescaled to the inner size on every draw and becomes the
                    // texture of paint; the shader starts at the canvas origin, and Clamp extends
                    // the edge pixels past the scaled bitmap.
                    shader = new BitmapShader(Bitmap.CreateScaledBitmap(image, this.viewWidth, this.viewHeight, false), Shader.TileMode.Clamp, Shader.TileMode.Clamp);
                    paint.SetShader(shader);

                    // Example: a measured width of 100 px with a 3 px border gives viewWidth 94
                    // and circleCenter 47. The ring disc is then centered at 50 with radius 50,
                    // and the image disc at 50 with radius 47, leaving a 3 px ring. Only the width
                    // sets these values, so a taller exact height leaves space below the circle.
                    var circleCenter = this.viewWidth / 2;

                    // circleCenter is the x or y of the view's center
                    // radius is the radius in pixels of the cirle to be drawn
                    // paint contains the shader that will texture the shape
                    canvas.DrawCircle(circleCenter + borderWidth, circleCenter + borderWidth, circleCenter + borderWidth, paintBorder);
                    // Drawn after the border disc, so it covers all of that disc except its outer
                    // borderWidth pixels.
                    canvas.DrawCircle(circleCenter + borderWidth, circleCenter + borderWidth, circleCenter, paint);
                }
            }
            catch (Exception e)
            {
                // Errors while drawing are logged with size and user tags instead of being thrown
                // out of the draw pass.
                ErrorHelper.LogException(e, BuildErrorTags(canvas));
            }
        }

        /// <summary>
        /// Collects key=value diagnostic tags for the log; returns null if building them fails,
        /// after logging that failure on its own.
        /// </summary>
        string[] BuildErrorTags (Canvas canvas)
        {
            string[] errorTags = null;

            try
            {
                var tags = new List<string>();
                if (user != null && user.ObjectId != null)
                {
                    tags.Add("User.ObjectId=" + user.ObjectId);
                }

                if (image != null)
                {
                    tags.Add("Image.Width=" + image.Width);
                    tags.Add("Image.Height=" + image.Height);
                    tags.Add("Image.ByteCount=" + image.ByteCount);
                }

                // These fields, not the canvas size, drive the bitmap scaling, so both are logged
                // for comparison.
                tags.Add("_viewWidth=" + viewWidth);
                tags.Add("_viewHeight=" + viewHeight);

                if (canvas != null)
                {
                    tags.Add("Canvas.Width=" + canvas.Width);
                    tags.Add("Canvas.Height=" + canvas.Height);
                }
                
                errorTags = tags.ToArray();
            }
            catch (Exception e)
            {
                ErrorHelper.LogException(e);
            }

            return errorTags;
        }

        protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
        {
            int measuredWidth = MeasureWidth(widthMeasureSpec);
            int measuredHeight = MeasureHeight(heightMeasureSpec, widthMeasureSpec);

            // Example: a measured size of 100 px and a 3 px border give an inner size of 94 px.
            this.viewWidth = measuredWidth - borderWidth*2;
            this.viewHeight = measuredHeight - borderWidth*2;

            SetMeasuredDimension(measuredWidth, measuredHeight);            
        }

        int MeasureWidth(int measureSpec)
        {
            int result = 0;
            MeasureSpecMode specMode = View.MeasureSpec.GetMode(measureSpec);
            int specSize = View.MeasureSpec.GetSize(measureSpec);

            // Exactly means the size is fixed by the parent or the layout, so the view takes it as
            // given.
            if (specMode == MeasureSpecMode.Exactly) 
            {
                result = specSize;
            }
            else
            {
                // Be whatever you want: the space offered, else the last measured size with its border
                result = specMode == MeasureSpecMode.AtMost ? specSize : this.viewWidth + borderWidth*2;
            }
            // Before any measure pass viewWidth is 0, so an unspecified spec gives just 2 ×
            // borderWidth, e.g. 6 px for a 3 px border.
            return result;
        }

        int MeasureHeight(int measureSpecHeight, int measureSpecWidth)
        {
            int result = 0;
            MeasureSpecMode specMode = View.MeasureSpec.GetMode(measureSpecHeight);
            int specSize = View.MeasureSpec.GetSize(measureSpecHeight);

            if (specMode == MeasureSpecMode.Exactly) 
            {
                result = specSize;
            }
            else
            {
                // When the height is not exact, the view is as high as it is wide, as the circle
                // is sized from the width.
                result = MeasureWidth(measureSpecWidth);
            }

            return (result);
        }

        #region Loading Data

        public void DisplayCurrentUser ()
        {
            DisplayUser(UserViewModel.Current.User);
        }

        public void DisplayRequestingUser (Spec spec)
        {
            // A null spec leaves the current image untouched.
            if (spec == null) {
                return;
            }

            DisplayUser (spec.CreatedBy);
        }

        public void DisplayUser (IndexedPost post)
        {
            // Returns before any spinner is shown, so a post without a picture URL keeps whatever
            // image the view already has.
            if (post == null || post.CreatedBy == null || string.IsNullOrWhiteSpace(post.CreatedBy.Picture)) {
                return;
            }

            DisplayUser (post.CreatedBy);
        }

        /// <summary>
        /// As async void, this can't be awaited and its exceptions never reach the caller, so every
        /// failure is caught and logged inside. The outer try covers the spinner and early checks;
        /// the inner one covers the cache, download and decode.
        /// </summary>
        public async void DisplayUser (IndexedPost.PostCreator postUser)
        {
            try
            {
                if (postUser == null || string.IsNullOrWhiteSpace(postUser.Picture))
                {
                    return;
                }

                // Placeholder during the lookup, and also what stays shown when the download
                // fails.
                this.SetImageResource(Resource.Drawable.spinner);
                // Stored before the first await, so the identity check after decoding can tell
                // whether a later call has taken over the view.
                this.postUser = postUser;

                try
                {
                    // A cache hit skips the network entirely and refreshes the entry's access
                    // time.
                    byte[] imageBytes = GetFromCache(this.postUser.Picture);

                    if (imageBytes == null)
                    {
                        // A malformed URL makes the Uri constructor throw, which the inner catch
                        // logs.
                        Uri imageUri = new Uri(this.postUser.Picture);
                        // A download that still fails after MaxTries throws, is caught below and
                        // logged, and the spinner stays.
                        imageBytes = await TaskHelper.RunWithRetry(() => Global.HttpClient.GetByteArrayAsync(imageUri), MaxTries);
                    }

                    if (imageBytes != null)
                    {
                        // Saving after a cache hit replaces the entry with a new one at the
                        // current tick count, and still runs TrimCache first.
                        SaveToCache(this.postUser.Picture, imageBytes);

                        // SetImageBitmap is called before the decoded bitmap is disposed at the
                        // end of this using block, unless the view was given another user meanwhile.
                        using (var image = await BitmapFactory.DecodeByteArrayAsync(imageBytes, 0, imageBytes.Length))
                        {
                            // Example: calls for creators A and then B; if A's download finishes
                            // last, this.postUser is B, so A's bitmap is not shown.
                            if (this.postUser == postUser)
                            {
                                this.SetImageBitmap(image);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ErrorHelper.LogException(e);
                }


            }
            catch (Exception e)
            {
                ErrorHelper.LogException(e);
            }
        }

        public void DisplayCompletingUser (Spec spec)
        {
            if (spec == null || spec.AcceptedUser == null) {
                return;
            }

            DisplayUser (spec.AcceptedUser);
        }

        /// <summary>
        /// Unlike the PostCreator overload, this shows the spinner and stores user before the null
        /// checks, so a null user or URL leaves the spinner showing and the stored user set to that
        /// argument.
        /// </summary>
        public async void DisplayUser (User user)
        {
            try
            {
                this.SetImageResource (Resource.Drawable.spinner);
                this.user = user;

                if (user == null || user.ProfilePictureUrl == null) {
                    return;
                }

                try
                {
                    byte[] imageBytes = GetFromCache(user.ProfilePictureUrl);

                    if (imageBytes == null)
                    {
                        Uri imageUri = new Uri(user.ProfilePictureUrl);
                        imageBytes = await TaskHelper.RunWithRetry(() => Global.HttpClient.GetByteArrayAsync(imageUri), MaxTries);
                    }

                    if (imageBytes != null)
                    {
                        SaveToCache (user.ProfilePictureUrl, imageBytes);
                        
                        using (var image = await BitmapFactory.DecodeByteArrayAsync (imageBytes, 0, imageBytes.Length)) {
                            // Same guard as the PostCreator overload: a later DisplayUser call for
                            // another user keeps this result from replacing it.
                            if (this.user == user) {
                                this.SetImageBitmap (image);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ErrorHelper.LogException(e);
                }
            }
            catch (Exception e)
            {
                ErrorHelper.LogException(e);
            }
        }

        #endregion
        #region Caching

        /// <summary>
        /// Shows the default avatar drawable; user and postUser keep their values, so a click still
        /// opens the last shown profile.
        /// </summary>
        public void Clear() { SetImageResource(DefaultImageResourceId); }

        /// <summary>
        /// url is kept inside the value so that TrimCache can find the key of an entry it picked by
        /// access time.
        /// </summary>
        class CacheEntry
        {
            public string url;
            public int accessedTickCount;
            public byte[] imageBytes;
        }

        /// <summary>
        /// Static, so all instances share one cache of encoded image bytes keyed by picture URL;
        /// each display decodes its bytes again.
        /// </summary>
        static ConcurrentDictionary<string, CacheEntry> _cache = new ConcurrentDictionary<string, CacheEntry>();

        byte[] GetFromCache(string url)
        {
            CacheEntry cacheEntry = null;
            
            if (_cache.TryGetValue(url, out cacheEntry))
            {
                // Marks the entry as recently used, so TrimCache evicts it after older ones.
                cacheEntry.accessedTickCount = Environment.TickCount;
            }
            
            return cacheEntry != null ? cacheEntry.imageBytes : null;
        }

        void SaveToCache(string url, byte[] imageBytes)
        {
            if (url == null || imageBytes == null)
            {
                return;
            }
                        
            // Trimming before the insert makes room for the new entry: with 10 entries, one is
            // evicted and the new one brings the count back to 10.
            TrimCache();

            var cacheEntry = new CacheEntry {url = url, imageBytes = imageBytes, accessedTickCount = Environment.TickCount};
            _cache[url] = cacheEntry;
        }

        void TrimCache()
        {
            CacheEntry removedValue;

            try
            {   
                // Each pass evicts one entry with the lowest accessedTickCount, ties going to the
                // first one found, until the count falls below MaxCacheEntries.
                while(_cache.Count >= MaxCacheEntries)
                {
                    var accessCount = _cache.Values.Min(v => v.accessedTickCount);
                    var keyOfLeastAccessed = _cache.Values.Where(v => v.accessedTickCount == accessCount).Select(v => v.url).First();

                    if (keyOfLeastAccessed != null)
                    {
                        _cache.TryRemove(keyOfLeastAccessed, out removedValue);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure while trimming is only logged; SaveToCache still inserts the new entry
                // afterwards.
                ErrorHelper.LogException(e, "Trimming cache - Error ignored and Not Displayed To user");
            }
        }

        void LogEntry(string action, CacheEntry cacheEntry)
        {
            if (cacheEntry == null)
            {
                return;
            }

            // Writes the action, the access tick count and the URL as one debug line.
            LogHelper.Debug(string.Format("{0}: {1} - {2}", action, cacheEntry.accessedTickCount, cacheEntry.url));
        }
        #endregion
    }
}
