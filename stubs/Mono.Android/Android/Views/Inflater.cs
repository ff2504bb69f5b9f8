// Stand-in for Android's layout and menu inflation (LayoutInflater, MenuInflater, the R class lookups) of
// Mono.Android: reads Resources/layout/<name>.axml and Resources/menu/<name>.xml from the output folder, the
// name being the one the app's Resource class gives the id; element names are Android.Widget or Android.Views
// types, dotted ones types of the app (full name, case ignored); "@+id/x" is the app's Resource.Id.x.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	static class Inflater
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>The layout's view tree, its root given layout parameters of the parent it will be added to.</summary>
		internal static View Inflate (Context context, int layoutId, ViewGroup parent)
		{
			var res = AppResources.Of (context);
			return Build (context, res, XDocument.Load (res.File ("layout", "Layout", layoutId)).Root, parent);
		}

		internal static List<IMenuItem> InflateMenu (Context context, int menuId)
		{
			var res = AppResources.Of (context);
			return XDocument.Load (res.File ("menu", "Menu", menuId)).Root.Descendants ("item")
				.Select (e => (IMenuItem)new MenuItem (e.Attribute (android + "id") == null ? View.NoId : res.Id ((string)e.Attribute (android + "id")), Text (context, res, (string)e.Attribute (android + "title"))))
				.ToList ();
		}

		static View Build (Context context, AppResources res, XElement e, ViewGroup parent)
		{
			Func<string, string> attr = name => (string)e.Attribute (android + name);
			var type = res.ViewType (e.Name.LocalName);
			var view = (View)(type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) })?.Invoke (new object [] { context, new AttributeSet (e) })
				?? type.GetConstructor (new [] { typeof (Context) })?.Invoke (new object [] { context })
				?? throw new InvalidOperationException ("Error inflating class " + e.Name.LocalName + ": no (Context) or (Context, IAttributeSet) constructor"));
			Apply (context, res, view, attr);
			if (parent != null)
				view.LayoutParameters = parent.GenerateLayoutParams (Dimension (attr ("layout_width"), ViewGroup.LayoutParams.WrapContent),
					Dimension (attr ("layout_height"), ViewGroup.LayoutParams.WrapContent), attr);
			if (view is ViewGroup group)
				foreach (var child in e.Elements ()) {
					var c = Build (context, res, child, group);
					group.AddView (c, c.LayoutParameters);
				}
			return view;
		}

		/// <summary>The standard attributes: id, visibility, enabled, clickable, background, padding, text and its look, orientation, gravity, columns.</summary>
		static void Apply (Context context, AppResources res, View v, Func<string, string> attr)
		{
			if (attr ("id") != null)
				v.Id = res.Id (attr ("id"));
			v.Visibility = attr ("visibility") == "gone" ? ViewStates.Gone : attr ("visibility") == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if (attr ("enabled") != null)
				v.Enabled = attr ("enabled") != "false";
			if (attr ("clickable") != null)
				v.Clickable = attr ("clickable") == "true";
			if (ColorOf (context, res, attr ("background")) is Color background)
				v.SetBackgroundColor (background);
			if (new [] { "padding", "paddingLeft", "paddingTop", "paddingRight", "paddingBottom" }.Any (p => attr (p) != null)) {
				int all = Dimension (attr ("padding"), 0);
				v.SetPadding (Dimension (attr ("paddingLeft"), all), Dimension (attr ("paddingTop"), all), Dimension (attr ("paddingRight"), all), Dimension (attr ("paddingBottom"), all));
			}
			switch (v) {
			case TextView t:
				if (attr ("text") != null)
					t.Text = Text (context, res, attr ("text"));
				if (attr ("gravity") != null)
					t.Gravity = GravityOf (attr ("gravity"));
				if (attr ("textSize") != null)
					t.SetTextSize (ComplexUnitType.Px, Dimension (attr ("textSize"), 14));
				if (ColorOf (context, res, attr ("textColor")) is Color textColor)
					t.SetTextColor (textColor);
				if (attr ("textStyle")?.Contains ("bold") == true)
					t.Typeface = Typeface.DefaultBold;
				break;
			case LinearLayout l:
				l.Orientation = attr ("orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
				if (attr ("gravity") != null)
					l.SetGravity (GravityOf (attr ("gravity")));
				break;
			case GridView g:
				if (attr ("numColumns") != null)
					g.NumColumns = attr ("numColumns") == "auto_fit" ? GridView.AutoFit : int.Parse (attr ("numColumns"), CultureInfo.InvariantCulture);
				break;
			}
		}

		/// <summary>A literal, or the app's string resource that "@string/name" names.</summary>
		static string Text (Context context, AppResources res, string value)
		{
			return value != null && value.StartsWith ("@string/", StringComparison.Ordinal)
				? context.Resources.GetString (res.Value ("String", value.Substring (8)))
				: value;
		}

		static Color? ColorOf (Context context, AppResources res, string value)
		{
			if (value == null)
				return null;
			if (value.StartsWith ("@color/", StringComparison.Ordinal))
				return context.Resources.GetColor (res.Value ("Color", value.Substring (7)));
			if (value == "@android:color/transparent")
				return Color.Transparent;
			if (value == "@android:color/white")
				return Color.White;
			if (value == "@android:color/black")
				return Color.Black;
			if (!value.StartsWith ("#", StringComparison.Ordinal))
				return null;
			// #RGB, #ARGB, #RRGGBB or #AARRGGBB; a missing alpha is opaque.
			var hex = value.Substring (1);
			if (hex.Length <= 4)
				hex = string.Concat (hex.Select (c => new string (c, 2)));
			if (hex.Length == 6)
				hex = "ff" + hex;
			return new Color ((int)uint.Parse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
		}

		internal static GravityFlags GravityOf (string value)
		{
			var g = GravityFlags.NoGravity;
			foreach (var part in (value ?? "").Split ('|'))
				if (part.Length > 0)
					g |= (GravityFlags)Enum.Parse (typeof (GravityFlags), part.Replace ("_", ""), true);
			return g;
		}

		/// <summary>Pixels of a dimension ("12dp", "12sp", "12px"; density 1), or MatchParent/WrapContent.</summary>
		internal static int Dimension (string value, int fallback)
		{
			if (value == null)
				return fallback;
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			if (value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			var m = Regex.Match (value, @"^(-?[0-9.]+)\s*(px|dp|dip|sp|pt|in|mm)?$");
			if (!m.Success)
				return fallback;
			float n = float.Parse (m.Groups [1].Value, CultureInfo.InvariantCulture);
			var unit = m.Groups [2].Value;
			return (int)Math.Round (n * (unit == "pt" ? 160f / 72 : unit == "in" ? 160 : unit == "mm" ? 160 / 25.4f : 1));
		}

		internal static int IdOf (Context context, string reference)
		{
			return AppResources.Of (context).Id (reference);
		}

		sealed class AttributeSet : IAttributeSet
		{
			readonly XAttribute [] attributes;

			public AttributeSet (XElement e)
			{
				attributes = e.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray ();
			}

			public int AttributeCount => attributes.Length;
			public string GetAttributeName (int index) => attributes [index].Name.LocalName;
			public string GetAttributeValue (int index) => attributes [index].Value;
			public string GetAttributeValue (string namespaceUri, string name) => (string)attributes.FirstOrDefault (a => a.Name == XName.Get (name, namespaceUri ?? ""));
		}
	}

	/// <summary>The app's Resource class (ids, layouts, menus, strings, colours) and its Resources/ folder.</summary>
	sealed class AppResources
	{
		static readonly ConcurrentDictionary<Assembly, AppResources> all = new ConcurrentDictionary<Assembly, AppResources> ();
		// aapt numbers ids from 0x7f..; an id that the Resource class lacks gets one past any it has.
		static int nextId = 0x7f1f0000;

		readonly Assembly app;
		readonly Type resource;
		readonly Dictionary<string, int> ids = new Dictionary<string, int> ();
		readonly Dictionary<int, string> idNames = new Dictionary<int, string> ();

		AppResources (Assembly app)
		{
			this.app = app;
			resource = app.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && t.GetNestedType ("Id") != null);
			foreach (var f in Fields ("Id")) {
				ids [f.Name] = (int)f.GetRawConstantValue ();
				idNames [(int)f.GetRawConstantValue ()] = f.Name;
			}
		}

		internal static AppResources Of (Assembly app)
		{
			return all.GetOrAdd (app, a => new AppResources (a));
		}

		/// <summary>An activity's own assembly; for other contexts, the app's that the device runs.</summary>
		internal static AppResources Of (Context context)
		{
			return Of (context is Android.App.Activity ? context.GetType ().Assembly : Android.App.DeviceHost.Current?.App ?? context.GetType ().Assembly);
		}

		IEnumerable<FieldInfo> Fields (string kind)
		{
			return resource?.GetNestedType (kind)?.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.IsLiteral && f.FieldType == typeof (int)) ?? Enumerable.Empty<FieldInfo> ();
		}

		internal int Value (string kind, string name)
		{
			return (int)(Fields (kind).FirstOrDefault (f => f.Name == name)?.GetRawConstantValue ()
				?? throw new InvalidOperationException ("Resource." + kind + "." + name + " is not in " + app.GetName ().Name + "'s Resource class"));
		}

		/// <summary>The Resource.Id value of "@+id/name", "@id/name" or "name".</summary>
		internal int Id (string reference)
		{
			var name = reference.Substring (reference.IndexOf ('/') + 1);
			lock (ids) {
				if (!ids.TryGetValue (name, out int id)) {
					ids [name] = id = Interlocked.Increment (ref nextId);
					idNames [id] = name;
				}
				return id;
			}
		}

		/// <summary>The id's name, or null for one that no Resource.Id constant or layout gives.</summary>
		internal string IdName (int id)
		{
			lock (ids)
				return idNames.TryGetValue (id, out var name) ? name : null;
		}

		internal bool HasId (string name)
		{
			lock (ids)
				return ids.ContainsKey (name);
		}

		internal string File (string folder, string kind, int id)
		{
			var name = Fields (kind).FirstOrDefault (f => (int)f.GetRawConstantValue () == id)?.Name
				?? throw new InvalidOperationException ("No Resource." + kind + " constant has the value " + id);
			var dir = Path.Combine (AppContext.BaseDirectory, "Resources", folder);
			return (Directory.Exists (dir) ? Directory.GetFiles (dir).FirstOrDefault (f => string.Equals (Path.GetFileNameWithoutExtension (f), name, StringComparison.OrdinalIgnoreCase)) : null)
				?? throw new FileNotFoundException ("Resources/" + folder + "/" + name + " is not in the output folder");
		}

		internal Type ViewType (string element)
		{
			var own = typeof (View).Assembly;
			var type = element.Contains ('.')
				? app.GetTypes ().Concat (own.GetTypes ()).FirstOrDefault (t => string.Equals (t.FullName, element, StringComparison.OrdinalIgnoreCase))
				: own.GetType ("Android.Widget." + element) ?? own.GetType ("Android.Views." + element);
			return type != null && typeof (View).IsAssignableFrom (type) ? type : throw new InvalidOperationException ("Error inflating class " + element);
		}
	}
}
