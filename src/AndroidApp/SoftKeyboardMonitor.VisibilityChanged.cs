/*
 * Declares the handler signature for soft keyboard visibility changes, carrying
 * SoftKeyboardMonitorEventArgs.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Galratec.Core.Helpers;
using Galratec.AndroidApp.Helpers;

namespace Galratec.AndroidApp
{
  internal delegate void SoftKeyboardMonitor_VisibilityChanged (object sender, SoftKeyboardMonitorEventArgs args);
}
