// Stand-in for Android.Net.Uri of Mono.Android: an immutable URI reference, parsed as Android does
// (scheme, then for a hierarchical URI "//authority", path, "?query" and "#fragment").
using System;

namespace Android.Net
{
	public partial class Uri
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
			int colon = text.IndexOf (':');
			int stop = text.IndexOfAny (new[] { '/', '?', '#' });
			if (colon > 0 && (stop < 0 || colon < stop))
				Scheme = text.Substring (0, colon);
			var rest = Scheme == null ? text : text.Substring (colon + 1);
			int end = rest.IndexOfAny (new[] { '?', '#' });
			if (end >= 0)
				rest = rest.Substring (0, end);
			if (rest.StartsWith ("//", StringComparison.Ordinal)) {
				int slash = rest.IndexOf ('/', 2);
				rest = slash < 0 ? "" : rest.Substring (slash);
			}
			if (Scheme == null || rest.StartsWith ("/", StringComparison.Ordinal))
				Path = System.Uri.UnescapeDataString (rest);
		}

		/// <summary>The scheme, or null for a relative reference.</summary>
		public string Scheme { get; }

		/// <summary>The decoded path, or null for an opaque URI such as mailto:x.</summary>
		public string Path { get; }

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString ?? throw new ArgumentNullException (nameof (uriString)));
		}

		/// <summary>A file:// URI of the file's absolute path, encoded.</summary>
		public static Uri FromFile (Java.IO.File file)
		{
			return new Uri ("file://" + Encode (file.AbsolutePath));
		}

		internal static string Encode (string path)
		{
			return string.Join ("/", Array.ConvertAll (path.Split ('/'), System.Uri.EscapeDataString));
		}

		public override string ToString ()
		{
			return text;
		}
	}
}
