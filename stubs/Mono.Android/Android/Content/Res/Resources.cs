// Stand-in for Android.Content.Res.Resources of Mono.Android: the app's values (Resources/values/*.xml copied to the
// output folder) under the ids of the app's Resource class; a value without a constant there gets an id of its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		readonly string package;
		readonly Dictionary<(string Type, string Name), int> ids = new ();
		readonly Dictionary<int, (string Type, string Name)> names = new ();
		readonly Dictionary<(string Type, string Name), string> values = new ();

		internal Resources (Context context)
		{
			package = context.PackageName;
			var resource = AppResourceClass (context.GetType ().Assembly);
			foreach (var kind in resource?.GetNestedTypes () ?? Type.EmptyTypes)
				foreach (var field in kind.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.IsLiteral && f.FieldType == typeof (int)))
					Add (TypeName (kind.Name), field.Name, (int) field.GetRawConstantValue ());
			var folder = Path.Combine (AppContext.BaseDirectory, "Resources", "values");
			var files = Directory.Exists (folder) ? Directory.GetFiles (folder, "*.xml").OrderBy (f => f, StringComparer.Ordinal) : Enumerable.Empty<string> ();
			int next = 0x7e000000;
			foreach (var element in files.SelectMany (f => XDocument.Load (f).Root.Elements ())) {
				var name = (string) element.Attribute ("name");
				var type = element.Name.LocalName == "item" ? (string) element.Attribute ("type") : element.Name.LocalName;
				if (name == null || type == null)
					continue;
				values [(type, name)] = element.Value;
				if (!ids.ContainsKey ((type, name)))
					Add (type, name, next++);
			}
		}

		void Add (string type, string name, int id)
		{
			ids [(type, name)] = id;
			names [id] = (type, name);
		}

		/// <summary>The app's Resource class: in the context's own assembly, else in the assembly that holds the app.</summary>
		static Type AppResourceClass (Assembly own)
		{
			static Type In (Assembly a) => JavaVM.TypesOf (a).FirstOrDefault (t => t.Name == "Resource" && t.IsClass && !t.IsNested && t.GetNestedType ("Id") != null);
			return In (own) ?? AppDomain.CurrentDomain.GetAssemblies ()
				.Where (a => !a.IsDynamic && a.GetReferencedAssemblies ().Any (n => n.Name == "Mono.Android"))
				.Select (In).FirstOrDefault (t => t != null);
		}

		static string TypeName (string nested) => nested switch {
			"Attribute" => "attr",
			"Boolean" => "bool",
			_ => nested.ToLowerInvariant (),
		};

		/// <summary>
		/// A name written as package:type/entry or type/entry is looked up whole under defType here
		/// and so gives 0, whereas Android splits such a name and uses defType and defPackage only
		/// for the parts it leaves out.
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			if (!string.IsNullOrEmpty (defPackage) && defPackage != package)
				return 0;
			return ids.TryGetValue ((defType, name), out var id) ? id : 0;
		}

		public string GetString (int id) => Unescape (Value (id, "string"));

		public bool GetBoolean (int id) => bool.Parse (Value (id, "bool").Trim ());

		/// <summary>A colour (#RGB, #ARGB, #RRGGBB or #AARRGGBB) as ARGB; GetColor wraps it as Android.Graphics.Color.</summary>
		internal int GetColorArgb (int id)
		{
			var hex = Value (id, "color").Trim ().TrimStart ('#');
			if (hex.Length <= 4)
				hex = string.Concat (hex.Select (c => new string (c, 2)));
			if (hex.Length == 6)
				hex = "ff" + hex;
			return unchecked ((int) uint.Parse (hex, NumberStyles.HexNumber));
		}

		/// <summary>The raw value of a resource of that type, references (@type/name) followed.</summary>
		string Value (int id, string type)
		{
			if (!names.TryGetValue (id, out var key) || key.Type != type || !values.TryGetValue (key, out var value))
				throw new NotFoundException ($"{type} resource ID #0x{id:x}");
			for (int depth = 0; value.StartsWith ("@") && depth < 10; depth++) {
				var reference = value.TrimStart ('@', '+');
				reference = reference.Substring (reference.IndexOf (':') + 1);
				var slash = reference.IndexOf ('/');
				if (slash < 0 || !values.TryGetValue ((reference.Substring (0, slash), reference.Substring (slash + 1)), out value))
					throw new NotFoundException ($"{type} resource ID #0x{id:x} refers to missing {reference}");
			}
			return value;
		}

		/// <summary>An Android string value: enclosing quotes dropped, backslash escapes resolved.</summary>
		static string Unescape (string raw)
		{
			var text = raw.Trim ();
			if (text.Length >= 2 && text [0] == '"' && text [text.Length - 1] == '"')
				text = text.Substring (1, text.Length - 2);
			var result = new StringBuilder ();
			for (int i = 0; i < text.Length; i++) {
				if (text [i] == '\\' && i + 1 < text.Length) {
					char c = text [++i];
					result.Append (c == 'n' ? '\n' : c == 't' ? '\t' : c);
				} else
					result.Append (text [i]);
			}
			return result.ToString ();
		}

		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public class NotFoundException : Java.Lang.Throwable
		{
			public NotFoundException (string name) : base (name) {}
		}
	}
}
