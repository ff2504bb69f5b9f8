using System.IO;
using System.Linq;
using System.Reflection;

namespace EmbeddedResources
{
	/// <summary>
	/// Reads the text files embedded in the app's assembly.
	/// </summary>
	public static class ResourceLoader
	{
		/// <summary>
		/// The text of the embedded resource whose name is name or ends with "." + name; throws
		/// FileNotFoundException when there is none.
		/// </summary>
		public static string GetEmbeddedResourceString (string name)
		{
			var assembly = typeof (ResourceLoader).Assembly;
			var resource = assembly.GetManifestResourceNames ()
				.FirstOrDefault (n => n == name || n.EndsWith ("." + name, System.StringComparison.Ordinal));
			if (resource == null)
				throw new FileNotFoundException ("No embedded resource " + name);
			using (var reader = new StreamReader (assembly.GetManifestResourceStream (resource)))
				return reader.ReadToEnd ();
		}
	}
}
