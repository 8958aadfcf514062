// Part of the phone stand-in: the app's resources as aapt would give them. Layouts, menus and values are
// read from the app's Resources folder (copied beside its assembly); ids are the constants of its
// Resource class, found by reflection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
	public static class Layouts
	{
		internal const string AndroidSchema = "http://schemas.android.com/apk/res/android";
		static readonly XNamespace android = AndroidSchema;
		static readonly ConditionalWeakTable<View, string> idNames = new ConditionalWeakTable<View, string>();
		static Dictionary<int, (string type, string name)> names = new Dictionary<int, (string, string)>();
		static Dictionary<(string, string), int> ids = new Dictionary<(string, string), int>();
		static Dictionary<(string, string), string> values = new Dictionary<(string, string), string>();
		static List<Assembly> assemblies = new List<Assembly>();
		static string folder;

		internal static Android.Content.Res.Resources Resources { get; } =
			new Android.Content.Res.Resources((type, name) => Value(type, name), id => names.TryGetValue(id, out var n) ? n : (null, null));

		/// <summary>Reads the app's Resource class and values; returns its manifest's package and version.</summary>
		internal static (string package, string version) Load(Assembly app)
		{
			assemblies = new List<Assembly> { app, typeof(View).Assembly };
			names = new Dictionary<int, (string, string)>();
			ids = new Dictionary<(string, string), int>();
			values = new Dictionary<(string, string), string>();
			var resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
			foreach (var nested in resource.GetNestedTypes().Concat(typeof(Android.Resource).GetNestedTypes()))
				foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int))) {
					var type = nested.Name.ToLowerInvariant();
					var value = (int)field.GetValue(null);
					// When the app's Resource class and the framework's share a value, the app's
					// name is kept for that value.
					names.TryAdd(value, (type, field.Name));
					ids.TryAdd((type, field.Name), value);
				}
			folder = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
			foreach (var file in Directory.Exists(Path.Combine(folder, "values")) ? Directory.GetFiles(Path.Combine(folder, "values"), "*.xml") : new string[0])
				foreach (var element in XDocument.Load(file).Root.Elements())
					values[(element.Name.LocalName, (string)element.Attribute("name"))] = element.Value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
			var manifest = Path.Combine(Path.GetDirectoryName(app.Location), "Properties", "AndroidManifest.xml");
			if (!File.Exists(manifest))
				return ("app", "1.0");
			var root = XDocument.Load(manifest).Root;
			return ((string)root.Attribute("package"), (string)root.Attribute(android + "versionName") ?? "1.0");
		}

		static string Value(string type, string name) => values.TryGetValue((type, name), out var v) ? Resolve(v) : null;

		/// <summary>A literal, or the value of an @type/name reference.</summary>
		static string Resolve(string text)
		{
			if (text == null || !text.StartsWith("@") || text.StartsWith("@+"))
				return text;
			var parts = text.Substring(1).Split('/');
			return parts.Length == 2 ? Value(parts[0], parts[1]) ?? text : text;
		}

		public static int Id(string name) =>
			ids.TryGetValue(("id", name), out var id) ? id : throw new InvalidOperationException("No Resource.Id." + name);

		internal static string IdName(View view) =>
			idNames.TryGetValue(view, out var name) ? name : names.TryGetValue(view.Id, out var n) && n.type == "id" ? n.name : null;

		internal static string ResourceName(int id) => names.TryGetValue(id, out var n) ? n.name : "#" + id.ToString("X8");

		static XElement Load(string type, int id)
		{
			if (!names.TryGetValue(id, out var n) || n.type != type)
				throw new InvalidOperationException("No Resource." + type + " with the value " + id);
			var file = Path.Combine(folder, type, n.name + ".xml");
			if (!File.Exists(file))
				throw new FileNotFoundException("The app has no " + type + " file " + n.name + ".xml", file);
			return XDocument.Load(file).Root;
		}

		internal static View Inflate(Context context, int layoutId) => Build(context, Load("layout", layoutId));

		internal static void InflateMenu(Context context, int menuId, Menu menu)
		{
			foreach (var item in Load("menu", menuId).Descendants("item")) {
				// Only an item's id and action provider are read; its title, icon and other
				// attributes are not kept.
				var name = ((string)item.Attribute(android + "id"))?.Split('/').Last();
				var providerType = (string)item.Attribute(android + "actionProviderClass");
				var provider = providerType == null ? null : (ActionProvider)Activator.CreateInstance(ViewType(providerType), context);
				menu.Items.Add(new MenuItem(name == null ? 0 : Id(name), provider));
			}
		}

		static Type ViewType(string tag)
		{
			// Google's Java packages (com.google.android...) are bound to C# namespaces without "com.google.".
			var candidates = tag.Contains('.') ? new[] { tag, tag.Replace("com.google.", "") } : new[] { "Android.Widget." + tag, "Android.Views." + tag };
			foreach (var candidate in candidates)
				foreach (var assembly in assemblies) {
					// Class names match without regard to case, unlike Android's inflater.
					var type = assembly.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, candidate, StringComparison.OrdinalIgnoreCase));
					if (type != null)
						return type;
				}
			throw new InvalidOperationException("No view class for the layout element " + tag);
		}

		static View Build(Context context, XElement element)
		{
			View view;
			switch (element.Name.LocalName) {
			case "include":
				var included = ((string)element.Attribute("layout")).Split('/').Last();
				view = Build(context, Load("layout", ids[("layout", included)]));
				break;
			// A fragment element becomes a plain FrameLayout, and the fragment is attached into it
			// after its children are built.
			case "fragment":
				view = new FrameLayout(context);
				break;
			default:
				var type = ViewType(element.Name.LocalName);
				var attributes = new Attributes(element);
				var withAttributes = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
				view = (View)(withAttributes != null ? withAttributes.Invoke(new object[] { context, attributes })
					: type.GetConstructor(new[] { typeof(Context) }).Invoke(new object[] { context }));
				break;
			}
			var id = ((string)element.Attribute(android + "id"))?.Split('/').Last();
			if (id != null) {
				view.Id = ids.TryGetValue(("id", id), out var value) ? value : view.Id;
				idNames.AddOrUpdate(view, id);
			}
			Apply(view, element);
			if (view is ViewGroup group)
				foreach (var child in element.Elements())
					group.AddView(Build(context, child));
			if (element.Name.LocalName == "fragment")
				AttachFragment(context, (ViewGroup)view, (string)element.Attribute(android + "name") ?? (string)element.Attribute("class"));
			return view;
		}

		static void AttachFragment(Context context, ViewGroup container, string typeName)
		{
			var fragment = (HostedFragment)Activator.CreateInstance(ViewType(typeName));
			var activity = (Android.App.Activity)context;
			HostedFragments manager = fragment is Android.App.Fragment ? activity.FragmentManager
				: ((Android.Support.V4.App.FragmentActivity)activity).SupportFragmentManager;
			manager.Attach(fragment, container, false);
		}

		/// <summary>
		/// Only text, hint, enabled and visibility are applied here; any other attribute reaches a
		/// view only if its (Context, IAttributeSet) constructor reads it.
		/// </summary>
		static void Apply(View view, XElement element)
		{
			string attribute(string name) => Resolve((string)element.Attribute(android + name));
			if (view is TextView text) {
				if (attribute("text") is string value)
					text.Text = value;
				if (attribute("hint") is string hint)
					text.Hint = hint;
			}
			if (attribute("enabled") == "false")
				view.Enabled = false;
			switch (attribute("visibility")) {
			case "gone": view.Visibility = ViewStates.Gone; break;
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			}
		}

		class Attributes : Java.Lang.Object, IAttributeSet
		{
			readonly XElement element;
			public Attributes(XElement element) { this.element = element; }
			public string GetAttributeValue(string namespaceUri, string name) => (string)element.Attribute(XName.Get(name, namespaceUri ?? ""));
		}
	}
}
