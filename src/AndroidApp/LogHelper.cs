/*
 * Thin logging helpers: a console line with the managed thread id, a debug log entry, and a debug
 * entry paired with a long toast showing the same message.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Galratec.AndroidApp
{
	internal static class LogHelper
	{
		public static void LogCurrentThreadId(string label)
		{
			Console.WriteLine("{0} - Thread:{1}", label, System.Threading.Thread.CurrentThread.ManagedThreadId);
		}

		public  static void LogAndToast(Context context,string message)
		{
			Debug(message);
			Toast.MakeText (context, message, ToastLength.Long).Show ();
		}

		public static void Debug(string message)
		{
			// All messages go under the "Galratec" tag.
			Log.Debug ("Galratec", message);
		}
	}
}
