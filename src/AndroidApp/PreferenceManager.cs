/*
 * Reads and writes the app's settings in one private shared-preferences file. Each write commits
 * at once. HasCreatedARequest and SetHasCreatedASpecToTrue share a static cache of the
 * HasCreatedSpec flag, so after the first read later checks do not touch storage.
 * SetValuesToBehaveAsFirstUse resets the stored flags and this cache together.
 */
using System;

using Android.Content;

namespace Galratec.AndroidApp
{
    static class PreferenceManager
    {
        /// <summary>
        /// Null until first read or written. After that it holds the flag for the life of the
        /// process and is not reloaded from storage.
        /// </summary>
        static bool? hasCreatedARequest;

        public static ISharedPreferences GetSharedPreferences(Context context)
        {
            // Every key in this class goes to this one private file.
            return context.GetSharedPreferences("com.galratec.galratecapp.PREFERENCE_FILE_KEY", FileCreationMode.Private);
        }

        /// <summary>
        /// Resets both coaching flags and HasCreatedSpec to false. It also sets the cache to false
        /// so HasCreatedARequest does not return a stale true. The finally block disposes the
        /// editor and preferences even if a write throws.
        /// </summary>
        public static void SetValuesToBehaveAsFirstUse(Context context)
        {
            ISharedPreferences sharedPreferences = null;
            ISharedPreferencesEditor editor = null;
            try {
                sharedPreferences = GetSharedPreferences(context);
                editor = sharedPreferences.Edit();

                editor.PutBoolean(PreferenceKeys.CoachingHasBeenSeen_SpecCreate, false);
                editor.PutBoolean(PreferenceKeys.CoachingHasBeenSeen_PostSpec, false);
                hasCreatedARequest = false;               
                editor.PutBoolean(PreferenceKeys.HasCreatedSpec, false);

                editor.Commit();
            }
            finally  {
                if (editor != null) {
                    editor.Dispose();
                }
                if (sharedPreferences != null) {
                    sharedPreferences.Dispose();
                }
            }
        }

        /// <summary>
        /// Commit writes synchronously before returning; its success result is ignored.
        /// </summary>
        public static void PutSingleValue(ISharedPreferences sharedPref, String key, bool value)
        {
            using(ISharedPreferencesEditor editor = sharedPref.Edit())
            {
                editor.PutBoolean(key, value);
                editor.Commit();
            }
        }

        public static void PutSingleValue(ISharedPreferences sharedPref, String key, int value)
        {
            using (ISharedPreferencesEditor editor = sharedPref.Edit())
            {
                editor.PutInt(key, value);
                editor.Commit();
            }
        }

        //
        // Special Case Methods
        //

        public static bool HasCreatedARequest(Context context)
        {
            // Only the first call reads storage; later calls return the cached value even if the
            // file changes.
            if (!hasCreatedARequest.HasValue) {
                using (var sharedPref = GetSharedPreferences(context)) {
                    hasCreatedARequest = sharedPref.GetBoolean(PreferenceKeys.HasCreatedSpec, PreferenceDefaults.HasCreatedSpec);
                }
            }

            return hasCreatedARequest.Value;
        }

        public static void SetHasCreatedASpecToTrue(Context context)
        {
            // Does nothing once the cache is true. Otherwise it writes only when the stored value
            // is still false, then marks the cache true.
            if (!hasCreatedARequest.HasValue || !hasCreatedARequest.Value) {
                using (var sharedPref = GetSharedPreferences(context)) {
                    bool hasCreatedSpec = sharedPref.GetBoolean(PreferenceKeys.HasCreatedSpec, PreferenceDefaults.HasCreatedSpec);
                    if (!hasCreatedSpec) {
                        PutSingleValue(sharedPref, PreferenceKeys.HasCreatedSpec, true);
                    }
                }
                hasCreatedARequest = true;
            }
        }

        /// <summary>
        /// Reads the value, writes its opposite and returns the new value. For example, with the
        /// key missing and defaultValue false, it reads false, stores true and returns true.
        /// </summary>
        public static bool ToggleBoolValue(
            Context context, 
            string key,
            bool defaultValue)
        {
            bool newValue;
            using (var sharedPref = GetSharedPreferences(context)) {
                using (var editor = sharedPref.Edit()) {
                    bool oldValue = sharedPref.GetBoolean(key, defaultValue);
                    newValue = !oldValue;

                    editor.PutBoolean(key, newValue);
                    editor.Commit();
                }
            }

            return newValue;
        }
    }
}
