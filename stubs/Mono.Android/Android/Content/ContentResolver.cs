// Stand-in for Android.Content.ContentResolver of Mono.Android: opens the content that a Uri names.
// file:// Uris open their file. content:// Uris are served by the host's providers, which here keep their
// content as files: the Uri's path is the file's absolute path, e.g. content://media/home/sdcard/DCIM/a.jpg
// opens /home/sdcard/DCIM/a.jpg (ContentUriOf makes one; the media scanner and DeviceHost's gallery give these).
using System.IO;

namespace Android.Content
{
	public class ContentResolver
	{
		public const string SchemeContent = "content";
		public const string SchemeFile = "file";

		public Stream OpenInputStream (Android.Net.Uri uri)
		{
			if ((uri.Scheme != SchemeContent && uri.Scheme != SchemeFile) || uri.Path == null)
				throw new FileNotFoundException ("No content provider: " + uri);
			return File.OpenRead (uri.Path);
		}

		/// <summary>The content:// Uri under which the host's media provider serves a file.</summary>
		public static Android.Net.Uri ContentUriOf (string path)
		{
			return Android.Net.Uri.Parse ("content://media" + Android.Net.Uri.Encode (Path.GetFullPath (path)));
		}
	}
}
