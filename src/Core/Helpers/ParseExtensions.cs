using Parse;

namespace Galratec.Core.Helpers
{
	public static class ParseExtensions
	{
		/// <summary>
		/// Includes each of the keys in the query's results.
		/// </summary>
		public static ParseQuery<T> Include<T> (this ParseQuery<T> query, params string[] keys) where T : ParseObject
		{
			foreach (var key in keys)
				query = query.Include (key);
			return query;
		}
	}
}
