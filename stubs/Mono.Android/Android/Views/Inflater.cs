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
				.Select (e => (IMenuItem)new MenuItem (e.Attribute (android + "id") == null ? View.NoId : res.Id ((string)e.Attribute (android + "id")), (string)e.Attribute (android + "title")))
				.ToList ();
		}

		static View Build (Context context, AppResources res, XElement e, ViewGroup parent)
		{
			Func<string, string> attr = name => (string)e.Attribute (android + name);
			var type = res.ViewType (e.Name.LocalName);
			var view = (View)(type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) })?.Invoke (new object [] { context, new AttributeSet () })
				?? type.GetConstructor (new [] { typeof (Context) })?.Invoke (new object [] { context })
				?? throw new InvalidOperationException ("Error inflating class " + e.Name.LocalName + ": no (Context) or (Context, IAttributeSet) constructor"));
			Apply (res, view, attr);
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

		/// <summary>The attributes that the app's layouts give besides the layout_* ones: id, visibility and text (literal).</summary>
		static void Apply (AppResources res, View v, Func<string, string> attr)
		{
			if (attr ("id") != null)
				v.Id = res.Id (attr ("id"));
			v.Visibility = attr ("visibility") == "gone" ? ViewStates.Gone : attr ("visibility") == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if (v is TextView t && attr ("text") != null)
				t.Text = attr ("text");
		}

		/// <summary>Pixels of a dimension ("12dp", "12sp", "12px": density 1), or MatchParent/WrapContent.</summary>
		internal static int Dimension (string value, int fallback)
		{
			if (value == null)
				return fallback;
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			if (value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			var m = Regex.Match (value, @"^(-?[0-9.]+)\s*(px|dp|dip|sp)?$");
			return m.Success ? (int)Math.Round (float.Parse (m.Groups [1].Value, CultureInfo.InvariantCulture)) : fallback;
		}

		sealed class AttributeSet : IAttributeSet
		{
		}
	}

	/// <summary>The app's Resource class (ids, layouts, menus) and its Resources/ folder.</summary>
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
