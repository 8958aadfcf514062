/*
 * Extension methods that restyle a Button by vote state, set Enabled and Clickable together, and
 * attach the create-post click handler.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;
using System;

namespace Galratec.AndroidApp
{
	static class ButtonExtensions
	{
		public static void SetVotabilityState(this Button button, bool hasVoted)
		{
			if (hasVoted)
			{
				button.SetBackgroundResource(Android.Resource.Drawable.ButtonDefault);
			}
			else
			{
				button.SetBackgroundColor(Color.ParseColor("#26A981"));
			}
		}

		public static void SetEnabledAndClickable(this Button button, bool isEnabledClickable)
		{
			button.Enabled = isEnabledClickable;
			button.Clickable = isEnabledClickable;
		}

		public static void SetCreatePostClickHandler(this ImageButton button)
		{
			// Each call adds another handler. The post screen opens only when the location check
			// reports true, and the button's context is used as the Activity.
			button.Click += async (sender, args) =>
			{
				if(await LocationClientHelper.CheckEnabledAndShowMessageIfNot(button.Context as Android.App.Activity))
				{
					CombinedCreateRequestPostSpecActivity.ShowForResult(button.Context as Android.App.Activity, RequestCode.PostSpec);
				}
			};
		}
	}
}
