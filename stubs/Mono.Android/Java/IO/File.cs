// Stand-in for Java.IO.File of Mono.Android: a path name on the host's file system.
namespace Java.IO
{
	public class File
	{
		readonly string path;

		public File (string pathname)
		{
			path = pathname.Length > 1 ? pathname.TrimEnd ('/') : pathname;
		}

		public File (File parent, string child) : this (System.IO.Path.Combine (parent.Path, child))
		{
		}

		public string Path { get { return path; } }
		public string AbsolutePath { get { return System.IO.Path.GetFullPath (path); } }

		public override string ToString ()
		{
			return path;
		}
	}
}
