// Stand-in for the Parse .NET SDK: queries, run against the local backend with Parse's semantics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Parse
{
	public class ParseQuery<T> where T : ParseObject
	{
		internal readonly string ClassName;
		List<Func<Func<JObject, bool>>> filters = new List<Func<Func<JObject, bool>>>();
		List<(string key, bool descending)> orders = new List<(string, bool)>();
		List<string> includes = new List<string>();
		(string key, ParseGeoPoint point)? near;
		int skip;
		int limit = 100;

		public ParseQuery() { ClassName = ParseObject.ClassNameOf(typeof(T)); }

		ParseQuery<T> With(Action<ParseQuery<T>> change)
		{
			var copy = (ParseQuery<T>)MemberwiseClone();
			copy.filters = new List<Func<Func<JObject, bool>>>(filters);
			copy.orders = new List<(string, bool)>(orders);
			copy.includes = new List<string>(includes);
			change(copy);
			return copy;
		}

		ParseQuery<T> Filter(Func<JObject, bool> predicate) => With(q => q.filters.Add(() => predicate));

		public ParseQuery<T> WhereEqualTo(string key, object value)
		{
			var encoded = Backend.Encode(value);
			return Filter(o => Backend.Matches(o[key], encoded));
		}

		public ParseQuery<T> WhereNotEqualTo(string key, object value)
		{
			var encoded = Backend.Encode(value);
			return Filter(o => !Backend.Matches(o[key], encoded));
		}

		public ParseQuery<T> WhereExists(string key) => Filter(o => o[key] != null && o[key].Type != JTokenType.Null);

		public ParseQuery<T> WhereContainedIn<TIn>(string key, IEnumerable<TIn> values)
		{
			var encoded = values.Select(v => Backend.Encode(v)).ToList();
			return Filter(o => encoded.Any(e => Backend.Matches(o[key], e)));
		}

		/// <summary>Keeps objects with the point set; unless ordered otherwise, nearest first.</summary>
		public ParseQuery<T> WhereNear(string key, ParseGeoPoint point) =>
			With(q => { q.near = (key, point); q.filters.Add(() => o => Backend.GeoPointOf(o[key]) != null); });

		public ParseQuery<T> WhereWithinDistance(string key, ParseGeoPoint point, ParseGeoDistance maxDistance) =>
			WhereNear(key, point).Filter(o => Backend.GeoPointOf(o[key]) is ParseGeoPoint p && point.DistanceTo(p).Radians <= maxDistance.Radians);

		public ParseQuery<T> WhereWithinGeoBox(string key, ParseGeoPoint southwest, ParseGeoPoint northeast) =>
			Filter(o => Backend.GeoPointOf(o[key]) is ParseGeoPoint p
				&& p.Latitude >= southwest.Latitude && p.Latitude <= northeast.Latitude
				&& p.Longitude >= southwest.Longitude && p.Longitude <= northeast.Longitude);

		/// <summary>Keeps objects whose pointer at key is one of the inner query's results (its paging included).</summary>
		public ParseQuery<T> WhereMatchesQuery<TOther>(string key, ParseQuery<TOther> query) where TOther : ParseObject =>
			With(q => q.filters.Add(() => {
				var ids = new HashSet<string>(query.Run(true).Select(o => (string)o["objectId"]));
				return o => o[key] is JObject pointer && ids.Contains((string)pointer["objectId"]);
			}));

		/// <summary>Keeps objects that match any of the given queries' conditions.</summary>
		public ParseQuery<T> Or(IEnumerable<ParseQuery<T>> queries)
		{
			var list = queries.ToList();
			return With(q => q.filters.Add(() => {
				var predicates = list.Select(x => x.Predicate()).ToList();
				return o => predicates.Any(p => p(o));
			}));
		}

		public ParseQuery<T> Where(Expression<Func<T, bool>> predicate)
		{
			var translated = Translate(predicate.Body);
			return Filter(translated);
		}

		public ParseQuery<T> Include(string key) => With(q => q.includes.Add(key));

		public ParseQuery<T> OrderBy(string key) => With(q => { q.orders.Clear(); q.orders.Add((key, false)); });
		public ParseQuery<T> OrderByDescending(string key) => With(q => { q.orders.Clear(); q.orders.Add((key, true)); });
		public ParseQuery<T> ThenByDescending(string key) => With(q => q.orders.Add((key, true)));
		public ParseQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector) => OrderByDescending(FieldOf(keySelector.Body));

		public ParseQuery<T> Skip(int count) => With(q => q.skip = count);
		public ParseQuery<T> Limit(int count) => With(q => q.limit = count);

		public Task<IEnumerable<T>> FindAsync() => Backend.Call(() => Decode(Run(true)));

		public Task<T> FirstAsync() => Backend.Call(() =>
			Decode(Limit(1).Run(true)).FirstOrDefault()
				?? throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "No results matched the query."));

		public Task<T> GetAsync(string objectId) => Backend.Call(() =>
			Decode(WhereEqualTo("objectId", objectId).Run(true)).FirstOrDefault()
				?? throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "Object not found."));

		public Task<int> CountAsync() => Backend.Call(() => Run(false).Count);

		IEnumerable<T> Decode(List<JObject> stored) =>
			stored.Select(o => (T)Backend.Decode(ClassName, o, includes)).ToList();

		Func<JObject, bool> Predicate()
		{
			var predicates = filters.Select(f => f()).ToList();
			return o => predicates.All(p => p(o));
		}

		internal List<JObject> Run(bool paged)
		{
			lock (Backend.Sync) {
				var found = Backend.Readable(ClassName).Where(Predicate());
				if (orders.Count > 0) {
					IOrderedEnumerable<JObject> sorted = null;
					foreach (var (key, descending) in orders) {
						Func<JObject, IComparable> selector = o => Backend.Sortable(o[key]);
						sorted = sorted == null
							? (descending ? found.OrderByDescending(selector, Backend.Comparer) : found.OrderBy(selector, Backend.Comparer))
							: (descending ? sorted.ThenByDescending(selector, Backend.Comparer) : sorted.ThenBy(selector, Backend.Comparer));
					}
					found = sorted;
				} else if (near is (string key, ParseGeoPoint point)) {
					found = found.OrderBy(o => point.DistanceTo(Backend.GeoPointOf(o[key]).Value).Radians);
				}
				if (paged)
					found = found.Skip(skip).Take(limit);
				return found.ToList();
			}
		}

		static Expression Strip(Expression e) => e is UnaryExpression u && u.NodeType == ExpressionType.Convert ? Strip(u.Operand) : e;

		static string FieldOf(Expression e) =>
			Strip(e) is MemberExpression m && Strip(m.Expression) is ParameterExpression
				? ParseObject.FieldNameOf(typeof(T), m.Member.Name) : null;

		static Func<JObject, bool> Translate(Expression e)
		{
			e = Strip(e);
			switch (e.NodeType) {
			case ExpressionType.AndAlso:
			case ExpressionType.OrElse: {
				var b = (BinaryExpression)e;
				var left = Translate(b.Left);
				var right = Translate(b.Right);
				if (e.NodeType == ExpressionType.AndAlso)
					return o => left(o) && right(o);
				return o => left(o) || right(o);
			}
			case ExpressionType.Not: {
				var inner = Translate(((UnaryExpression)e).Operand);
				return o => !inner(o);
			}
			case ExpressionType.Equal:
			case ExpressionType.NotEqual: {
				var b = (BinaryExpression)e;
				var key = FieldOf(b.Left);
				var other = b.Right;
				if (key == null) {
					key = FieldOf(b.Right);
					other = b.Left;
				}
				if (key == null)
					throw new ParseException(ParseException.ErrorCode.InvalidQuery, "A comparison must name a field: " + e);
				var encoded = Backend.Encode(Expression.Lambda(Expression.Convert(other, typeof(object))).Compile().DynamicInvoke());
				if (e.NodeType == ExpressionType.Equal)
					return o => Backend.Matches(o[key], encoded);
				return o => !Backend.Matches(o[key], encoded);
			}
			// Only &&, ||, !, == and != over fields, and bare bool fields, are translated; a
			// comparison such as < or > lands here and throws InvalidQuery, while the SDK's LINQ
			// support translates it.
			default:
				var field = FieldOf(e);
				if (field == null)
					throw new ParseException(ParseException.ErrorCode.InvalidQuery, "Unsupported query expression: " + e);
				return o => Backend.Matches(o[field], new JValue(true));
			}
		}
	}
}
