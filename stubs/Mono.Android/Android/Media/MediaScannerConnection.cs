// Stand-in for Android.Media.MediaScannerConnection of Mono.Android: adds files to the device's media store,
// which here is the list ScannedFiles, and reports each one's content Uri.
using System.Collections.Generic;

namespace Android.Media
{
	public class MediaScannerConnection
	{
		public interface IOnScanCompletedListener
		{
			void OnScanCompleted (string path, Android.Net.Uri uri);
		}

		static readonly List<string> scanned = new List<string> ();

		/// <summary>The absolute paths of the files scanned so far, oldest first.</summary>
		public static IReadOnlyList<string> ScannedFiles {
			get { lock (scanned) return scanned.ToArray (); }
		}

		public static void ScanFile (Android.Content.Context context, string[] paths, string[] mimeTypes,
			IOnScanCompletedListener callback)
		{
			foreach (var path in paths) {
				var full = System.IO.Path.GetFullPath (path);
				lock (scanned) {
					if (!scanned.Contains (full))
						scanned.Add (full);
				}
				callback?.OnScanCompleted (path, System.IO.File.Exists (full) ? Android.Content.ContentResolver.ContentUriOf (full) : null);
			}
		}
	}
}
