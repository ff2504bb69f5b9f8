// Stand-in for Android.Content.Res.AssetManager of Mono.Android: the app's assets, which the build copies to
// Assets/ in the output folder (as an APK carries them in assets/).
using System;
using System.IO;

namespace Android.Content.Res
{
	public sealed class AssetManager
	{
		internal AssetManager ()
		{
		}

		/// <summary>Throws FileNotFoundException for a name that is not an asset.</summary>
		public Stream Open (string fileName)
		{
			return File.OpenRead (Path.Combine (AppContext.BaseDirectory, "Assets", fileName));
		}
	}
}
