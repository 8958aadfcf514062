using System;
using System.Collections.Concurrent;

namespace Galratec.Core.Helpers
{
	/// <summary>
	/// One shared instance per registered type, so screens hand state over through the view models.
	/// </summary>
	public static class ServiceContainer
	{
		private static readonly ConcurrentDictionary<Type, object> Services = new ConcurrentDictionary<Type, object> ();

		/// <summary>
		/// Registering again replaces the shared instance with a fresh one.
		/// </summary>
		public static void Register<T> () where T : class, new()
		{
			Services [typeof(T)] = new T ();
		}

		public static T Resolve<T> () where T : class
		{
			object service;
			if (!Services.TryGetValue (typeof(T), out service))
				throw new InvalidOperationException (typeof(T).Name + " is not registered: call ServiceRegistrar.Setup at startup.");
			return (T)service;
		}
	}
}
