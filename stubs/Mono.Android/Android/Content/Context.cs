// Stand-in for Android.Content.Context of Mono.Android.
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content
{
	public abstract partial class Context : Java.Lang.Object
	{
		static string packageName;
		Android.Content.Res.Resources resources;

		/// <summary>The app's resources: the values under Resources/values of the output folder, by the ids of the app's
		/// Resource class.</summary>
		public virtual Android.Content.Res.Resources Resources => resources ??= new Android.Content.Res.Resources (this);

		/// <summary>The package attribute of the app's AndroidManifest.xml in the output folder, else the entry
		/// assembly's name in lower case.</summary>
		public virtual string PackageName => packageName ??= ReadPackageName ();

		static string ReadPackageName ()
		{
			foreach (var path in new [] { "AndroidManifest.xml", Path.Combine ("Properties", "AndroidManifest.xml") }) {
				var file = Path.Combine (AppContext.BaseDirectory, path);
				var package = File.Exists (file) ? (string) XDocument.Load (file).Root?.Attribute ("package") : null;
				if (!string.IsNullOrEmpty (package))
					return package;
			}
			return (Assembly.GetEntryAssembly ()?.GetName ().Name ?? "app").ToLowerInvariant ();
		}
	}
}
