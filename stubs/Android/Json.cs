// Stand-in for System.Json (Xamarin's JSON DOM): parsing is handed on to System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace System.Json
{
	public abstract class JsonValue
	{
		public static JsonValue Parse(string jsonString) => From(JsonNode.Parse(jsonString));

		internal static JsonValue From(JsonNode node) =>
			node is System.Text.Json.Nodes.JsonObject obj ? new JsonObject(obj) : node == null ? null : (JsonValue)new JsonPrimitive(node);

		public static implicit operator string(JsonValue value) =>
			value is JsonPrimitive p ? (p.Node.GetValueKind() == System.Text.Json.JsonValueKind.String ? p.Node.GetValue<string>() : p.Node.ToJsonString()) : value?.ToString();

		public static implicit operator int(JsonValue value) => ((JsonPrimitive)value).Node.GetValue<int>();
	}

	public class JsonPrimitive : JsonValue
	{
		internal readonly JsonNode Node;
		internal JsonPrimitive(JsonNode node) { Node = node; }
		public override string ToString() => Node.ToJsonString();
	}

	public class JsonObject : JsonValue
	{
		readonly System.Text.Json.Nodes.JsonObject node;
		internal JsonObject(System.Text.Json.Nodes.JsonObject node) { this.node = node; }
		public ICollection<string> Keys => node.Select(p => p.Key).ToList();
		/// <summary>
		/// A missing key gives null here, where System.Json throws KeyNotFoundException.
		/// </summary>
		public JsonValue this[string key] => From(node[key]);
		public override string ToString() => node.ToJsonString();
	}
}
