/*
 * Shows alert dialogs and sends handled errors and messages to Raygun. The DisplayAndLogException
 * overloads sort exceptions into ParseException and other cases, choosing a title and a debug
 * message. They all end in DisplayAndLogExceptionInternal, which logs, reports and then shows
 * ex.Message to the user. Every report carries the current user from GetCurrentUserDisplayName.
 */
using System;
using Android.App;
using Android.Content;
using Parse;
using Mindscape.Raygun4Net;
using System.Collections.Generic;
using System.Linq;
using Java.Util;
using Galratec.Common;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Galratec.Core.ViewModels;
using Galratec.Core.Helpers;
using System.Threading.Tasks;
using Android.Widget;
using Android.Runtime;
using Android.Graphics;
using Android.Views;

namespace Galratec.AndroidApp
{
	internal static class ErrorHelper
	{
		static EventHandler<DialogClickEventArgs> _nullHandler = null;
		
		/// <summary>
		/// Lists all validation failures in one dialog, one per line, built by
		/// BuildValidationErrorString.
		/// </summary>
		public static void DisplayErrorAlertDialog(Context context, List<ValidationResult> validationResults) {
			var errorMessage = BuildValidationErrorString(validationResults);

			var alert = new AlertDialog.Builder(context);
			
			alert.SetTitle("Please correct the following errors").SetMessage(errorMessage)
				.SetNeutralButton("OK", (dlgSender, id) => {
				var dlg = dlgSender as IDialogInterface;
				dlg.Dismiss();
			}).Show();
		}
		
		public static void DisplayGenericAlertDialog(Context context, string title, string message, Action okAction = null) {
			var alert = new AlertDialog.Builder(context);

			// A null title leaves the dialog without a title. A given title is replaced by a
			// centred, padded TextView in the app's main colour.
			if(title != null) {
				
				TextView alertTitle = new TextView(context);
				alertTitle.Text = title;
				alertTitle.Gravity = GravityFlags.Center;
				alertTitle.SetTextSize (Android.Util.ComplexUnitType.Dip, 22);
				int dip10 = ScreenMetricsHelper.ConvertDPToPixels(context, 10);
				alertTitle.SetPadding(dip10, dip10, dip10, dip10);
				alertTitle.SetTextColor(Constants.GalratecMainColor);



				alert.SetCustomTitle(alertTitle);
			}

			var alertDialog = alert.SetMessage(message)
				.SetNeutralButton("OK", (dlgSender, id) => {
					var dlg = dlgSender as IDialogInterface;
					dlg.Dismiss();
					if(okAction != null) {
						okAction();
					}
				}).Show();
			
			// The message view is looked up after Show, once the dialog has created its views, so
			// that it can be centred.
			var alertMessage = alertDialog.FindViewById<TextView> (Android.Resource.Id.Message);
			alertMessage.Gravity = GravityFlags.Center;
		}
		
		public static Task<bool> DisplayStyledAlertDialog(Activity activity, string title, string message,
			string negativeText, Action negativeAction, string positiveText, Action positiveAction) {
			
			// Completes with true for the positive button and false for the negative one, so
			// callers can await the choice as well as, or instead of, passing actions.
			var chosePositiveSource = new TaskCompletionSource<bool>();

			var alert = new AlertDialog.Builder(activity);
			
			TextView alertTitle = new TextView(activity);
			alertTitle.Gravity = GravityFlags.Center;
			alertTitle.Text = title;
			alertTitle.SetTextSize (Android.Util.ComplexUnitType.Dip, 20);
			int dip10 = ScreenMetricsHelper.ConvertDPToPixels(activity, 10);
			alertTitle.SetPadding(dip10, dip10, dip10, dip10);
			alertTitle.SetTextColor(Constants.GalratecMainColor);
			
			alert.SetCustomTitle(alertTitle);

			// Without this, Back or an outside touch could close the dialog with neither button
			// pressed, leaving the returned task incomplete.
			alert.SetCancelable(false);
			
			var alertDialog = alert.SetMessage(message)
				.SetNegativeButton(negativeText, (dlgSender, id) => {
					// The result is set before the action runs, so the task is already complete if
					// the action throws.
					chosePositiveSource.TrySetResult(false);

					var negativeDialog = dlgSender as IDialogInterface;
					negativeDialog.Dismiss();
					if(negativeAction != null) {
						negativeAction();
					}
				})
				.SetPositiveButton(positiveText, (dlgSender, id) => {
					chosePositiveSource.TrySetResult(true);

					var positiveDialog = dlgSender as IDialogInterface;
					positiveDialog.Dismiss();
					if(positiveAction != null) {
						positiveAction();
					}
				}).Show();

			var alertMessage = alertDialog.FindViewById<TextView> (Android.Resource.Id.Message);
			alertMessage.Gravity = GravityFlags.Center;
			
			return chosePositiveSource.Task;
		}

		public static void DisplayAndLogException(Context context, ParseException ex, params string[] tags) {
			DisplayAndLogException(context, "Parse Error", ex, tags);
		}
		
		public static void DisplayAndLogException(Context context, string title, ParseException ex, params string[] tags) {
			// This text, with the Parse error code, goes only to the debug log; the dialog shows
			// ex.Message.
			var displayMessage = string.Format("Parse Error | {0} | code={1}", ex.Message, ex.Code);
			
			DisplayAndLogExceptionInternal(context, ex, displayMessage, title, tags);
		}
		
		/// <summary>
		/// Picks the "Parse Error" title for ParseException and "Error" for everything else.
		/// </summary>
		public static void DisplayAndLogException(Context context, Exception ex, params string[] tags) {
			var parseException = ex as ParseException;
			if(parseException != null) {
				DisplayAndLogException(context, parseException, tags);
			}
			else {
				DisplayAndLogException(context, "Error", ex, tags);
			}
		}
		
		public static void DisplayAndLogException(Context context, string title, Exception ex, params string[] tags) {
			LogHelper.Debug("Stack:" + ex.StackTrace);
			var parseException = ex as ParseException;
			if(parseException != null) {
				DisplayAndLogException(context, title, parseException, tags);
			}
			else {
				var displayMessage = ex.Message;
				
				DisplayAndLogExceptionInternal(context, ex, displayMessage, title, tags);
			}
		}
		
		public static void DisplayAndLogTaskException(Context context, Task task) {
			//make sure the task has exceptions
			if (task.IsFaulted && task.Exception != null)
			{ 
				// A faulted task wraps its failure in an AggregateException. The first inner
				// exception is reported when present, since it carries the original message.
				var exToLog = task.Exception.InnerException != null ? task.Exception.InnerException : task.Exception;
				DisplayAndLogException(context, exToLog);
			}
		}

		static void DisplayAndLogExceptionInternal(Context context, Exception ex, string logMessage, string userTitle, params string[] tags) {
			LogHelper.Debug(logMessage);
			LogException(ex, tags);

			try {
				DisplayGenericAlertDialog(context, userTitle, ex.Message);
			}
			catch(Exception innerEx) {
				//prevent an infinite loop of errors
				LogException(innerEx, "DisplayAndLogExceptionInternal.DisplayGenericAlertDialog");
			}
		}
		
		/// <summary>
		/// Extension method on Exception. The extra tag marks reports sent from caught exceptions.
		/// When no tags are passed, params supplies an empty array, so ToList still works.
		/// </summary>
		public static void LogException(this Exception ex, params string[] tags) {
			RaygunClient raygunClient = RaygunClient.Current;
			raygunClient.User = ErrorHelper.GetCurrentUserDisplayName();
			var allTags = tags.ToList();
			allTags.Add("HandledInGalratecCode");
			raygunClient.Send(ex, allTags);
		}

		public static void LogErrorMessage(string logMessage, params string[] tags) {
			LogHelper.Debug(logMessage);
			
			RaygunClient raygunClient = RaygunClient.Current;
			raygunClient.User = ErrorHelper.GetCurrentUserDisplayName();
			// The message is wrapped in a new, unthrown Exception because the client sends
			// exceptions, so the report has no stack trace.
			raygunClient.Send(new Exception(logMessage), tags);
		}

		/// <summary>
		/// For example, a result for members Title and Body with "is required", followed by one
		/// with no members and "too long", gives "Title, Body - is required" and then "too long" on
		/// the next line.
		/// </summary>
		static string BuildValidationErrorString(List<ValidationResult> validationResults) {
			var validationMessageBuilder= new StringBuilder();
			foreach(var result in validationResults) {
				if(validationMessageBuilder.Length > 0) {
					validationMessageBuilder.Append('\n');
				}
				
				if(result.MemberNames.Count() > 0) {
					var firstMemberName = true;
					foreach(var memberName in result.MemberNames) {
						if(!firstMemberName) {
							validationMessageBuilder.Append(", ");
						}
						validationMessageBuilder.Append(memberName);
						firstMemberName = false;
					}
					
					validationMessageBuilder.Append(" - ");
				}
				
				validationMessageBuilder.Append(result.ErrorMessage);
			}
			
			return validationMessageBuilder.ToString();
		}
		
		/// <summary>
		/// Returns "handle|objectId", with a placeholder before the bar when the handle is unset,
		/// or an empty string when no user is resolved.
		/// </summary>
		static string GetCurrentUserDisplayName() {
			var userDisplay = string.Empty;
			var userViewModel = ServiceContainer.Resolve<UserViewModel>();
			if(userViewModel != null && userViewModel.User != null) {
				if(userViewModel.User.Handle != null) {
					userDisplay = userViewModel.User.Handle  + "|" + userViewModel.User.ObjectId;
				}
				else {
					userDisplay = "User handle not set|" + userViewModel.User.ObjectId;
				}
			}
			
			return userDisplay;
		}

		public static void DisplayAndLogErrorMessage(Context context, string title, string errMessage) {
			LogErrorMessage(errMessage);
			DisplayGenericAlertDialog(context, title, errMessage);
		}
	

		/// <summary>
		/// The title is locale item 155, and the message joins items 156 and 157 with no separator.
		/// </summary>
		public static void DisplayCantVoteOwnPost(Context context){
			DisplayGenericAlertDialog(context, Galratec.Common.Localized.GetLocaleItem(155), Galratec.Common.Localized.GetLocaleItem(156) + Galratec.Common.Localized.GetLocaleItem(157));
		}
	}
}
