/*
 * Startup wiring: Setup registers the model subclasses with Parse, registers each view model with
 * the service container, and then initializes the Parse client with the app id and .NET key. Call
 * it before any view model or Parse query is used.
 */
using Parse;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.Core
{
	public static class ServiceRegistrar
	{
		public static string ParseAppId = "YOUR_PARSE_APP_ID";
		public static string ParseDotNetKey = "YOUR_PARSE_DOTNET_KEY";
		public static string ParseRestKey = "YOUR_PARSE_REST_KEY";

		public static void Setup ()
		{
			RegisterSubclasses ();

			Helpers.ServiceContainer.Register<UserViewModel>();
			Helpers.ServiceContainer.Register<PostViewModel>();
			Helpers.ServiceContainer.Register<NotificationViewModel>();
			Helpers.ServiceContainer.Register<SpecViewModel> ();
			Helpers.ServiceContainer.Register<SubmittalViewModel> ();
			Helpers.ServiceContainer.Register<FeedViewModel>();
			Helpers.ServiceContainer.Register<HistoryFeedViewModel>();
			Helpers.ServiceContainer.Register<LocationHistoryViewModel>();
			Helpers.ServiceContainer.Register<SearchViewModel>();
			Helpers.ServiceContainer.Register<VoteViewModel>();
			Helpers.ServiceContainer.Register<ContentFlagViewModel>();
			Helpers.ServiceContainer.Register<CodeViewModel>();
			Helpers.ServiceContainer.Register<TeleportLocationViewModel>();

			// The subclasses are already registered by this point, as the Parse SDK expects, so
			// fetched objects come back as the typed models.
			ParseClient.Initialize(ParseAppId, ParseDotNetKey);
		}

		/// <summary>
		/// A model must be listed here to be built as its own type; if its entry is missing, Parse
		/// returns a plain ParseObject for that class.
		/// </summary>
		public static void RegisterSubclasses()
		{
			ParseObject.RegisterSubclass<Models.User>();
			ParseObject.RegisterSubclass<Models.Post>();
			ParseObject.RegisterSubclass<Models.Spec >();
			ParseObject.RegisterSubclass<Models.Submittal>();
			ParseObject.RegisterSubclass<Models.History>();
			ParseObject.RegisterSubclass<Models.LocationHistory>();
			ParseObject.RegisterSubclass<Models.Activity>();
			ParseObject.RegisterSubclass<Models.Vote>();
			ParseObject.RegisterSubclass<Models.Comment>();
			ParseObject.RegisterSubclass<Models.Notification>();
			ParseObject.RegisterSubclass<Models.ContentFlag>();
			ParseObject.RegisterSubclass<Models.Code>();
			ParseObject.RegisterSubclass<Models.TeleportLocation>();
		}
	}
}
