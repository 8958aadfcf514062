/*
 * Default values for stored preferences, passed as the fallback when a key has no saved value.
 */
namespace Galratec.AndroidApp
{
    class PreferenceDefaults
    {
        public const bool HasCreatedSpec     = false;
        public const bool FacebookAutoShare  = false;
        public const bool TwitterAutoShare   = false;
        public const int  LastNotificationId = 0;
    }
}
