// Stand-in for the Parse .NET SDK: ParseObject, its typed subclasses and saving through the local backend.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Parse
{
	public class ParseObject
	{
		static readonly ConcurrentDictionary<string, Type> subclasses = new ConcurrentDictionary<string, Type>();
		static readonly ConcurrentDictionary<(Type, string), string> fieldNames = new ConcurrentDictionary<(Type, string), string>();

		internal readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
		internal readonly HashSet<string> Dirty = new HashSet<string>();
		internal ParseACL AclValue;

		public ParseObject() : this(null) { }

		public ParseObject(string className)
		{
			ClassName = className ?? ClassNameOf(GetType());
			IsDataAvailable = true;
		}

		public string ClassName { get; }
		public string ObjectId { get; set; }
		public DateTime? CreatedAt { get; internal set; }
		public DateTime? UpdatedAt { get; internal set; }
		public bool IsDataAvailable { get; internal set; }
		/// <summary>True when the last save created this object in the backend.</summary>
		public bool IsNew { get; internal set; }

		public ParseACL ACL {
			get { return AclValue; }
			set { AclValue = value; Dirty.Add("ACL"); }
		}

		internal static string ClassNameOf(Type type)
		{
			if (typeof(ParseUser).IsAssignableFrom(type))
				return "_User";
			var attribute = type.GetCustomAttribute<ParseClassNameAttribute>();
			return attribute != null ? attribute.ClassName : type.Name;
		}

		internal static string FieldNameOf(Type type, string propertyName) =>
			fieldNames.GetOrAdd((type, propertyName), key => {
				if (propertyName == nameof(ObjectId)) return "objectId";
				if (propertyName == nameof(CreatedAt)) return "createdAt";
				if (propertyName == nameof(UpdatedAt)) return "updatedAt";
				var property = type.GetProperties().FirstOrDefault(p => p.Name == propertyName);
				var attribute = property?.GetCustomAttribute<ParseFieldNameAttribute>();
				return attribute != null ? attribute.FieldName : propertyName;
			});

		public static void RegisterSubclass<T>() where T : ParseObject, new() => subclasses[ClassNameOf(typeof(T))] = typeof(T);

		internal static ParseObject Create(string className) =>
			subclasses.TryGetValue(className, out var type) ? (ParseObject)Activator.CreateInstance(type)
				: className == "_User" ? new ParseUser() : new ParseObject(className);

		public static T CreateWithoutData<T>(string objectId) where T : ParseObject =>
			(T)CreateWithoutData(ClassNameOf(typeof(T)), objectId);

		internal static ParseObject CreateWithoutData(string className, string objectId)
		{
			var obj = Create(className);
			obj.ObjectId = objectId;
			obj.IsDataAvailable = false;
			return obj;
		}

		protected T GetProperty<T>(string propertyName) => Get<T>(FieldNameOf(GetType(), propertyName));

		protected void SetProperty<T>(T value, string propertyName) => Set(FieldNameOf(GetType(), propertyName), value);

		internal T Get<T>(string key)
		{
			// A field of an object made without data simply reads as missing and gives default(T);
			// the SDK throws InvalidOperationException when such an object's data is read before
			// it is fetched.
			return Fields.TryGetValue(key, out var value) ? Convert<T>(value) : default(T);
		}

		internal void Set(string key, object value)
		{
			Fields[key] = value;
			Dirty.Add(key);
		}

		static T Convert<T>(object value)
		{
			if (value == null)
				return default(T);
			if (value is T typed)
				return typed;
			var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
				return (T)System.Convert.ChangeType(value, target);
			if (value is IEnumerable list && target.IsGenericType) {
				var item = target.GetGenericArguments().Last();
				var cast = typeof(Enumerable).GetMethod(nameof(Enumerable.Cast)).MakeGenericMethod(item).Invoke(null, new object[] { list });
				return (T)typeof(Enumerable).GetMethod(nameof(Enumerable.ToList)).MakeGenericMethod(item).Invoke(null, new[] { cast });
			}
			return (T)value;
		}

		public Task SaveAsync() => Backend.Call(() => Backend.Save(this));

		public Task DeleteAsync() => Backend.Call(() => Backend.Delete(this));

		public static async Task SaveAllAsync<T>(IEnumerable<T> objects) where T : ParseObject
		{
			// The objects are saved one at a time, and the first failure stops the rest; the SDK
			// sends them to the server in batches.
			foreach (var obj in objects.ToList())
				await obj.SaveAsync();
		}
	}

	/// <summary>Fetching, as the SDK's extension methods.</summary>
	public static class ParseObjectExtensions
	{
		public static Task<T> FetchAsync<T>(this T obj) where T : ParseObject =>
			Backend.Call(() => { Backend.Fetch(obj); return obj; });

		public static Task<T> FetchIfNeededAsync<T>(this T obj) where T : ParseObject =>
			obj.IsDataAvailable ? Task.FromResult(obj) : obj.FetchAsync();
	}
}
