using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Project.Tests
{
	/// <summary>
	/// Before any app class is touched, points the app's folders at a fresh device folder laid out as
	/// DeviceHost does: sdcard/ is EXTERNAL_STORAGE, data/files is HOME (the personal folder) and
	/// data/cache is TMPDIR (Path.GetTempPath()). .NET takes the personal folder from XDG_DOCUMENTS_DIR
	/// (else HOME/Documents, when it exists), so data/config/user-dirs.dirs names HOME there.
	/// </summary>
	static class TestDevice
	{
		public static string Root { get; private set; }

		[ModuleInitializer]
		internal static void Boot ()
		{
			Root = Path.Combine (Path.GetTempPath (), "project-tests-" + Guid.NewGuid ().ToString ("N"));
			Set ("EXTERNAL_STORAGE", "sdcard");
			Set ("HOME", "data/files");
			Set ("TMPDIR", "data/cache");
			Set ("XDG_CONFIG_HOME", "data/config");
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete (Root, true);
			File.WriteAllText (Path.Combine (Root, "data/config/user-dirs.dirs"),
				"XDG_DOCUMENTS_DIR=\"" + Path.Combine (Root, "data/files") + "\"\n");
		}

		static void Set (string variable, string folder)
		{
			var path = Path.Combine (Root, folder);
			Directory.CreateDirectory (path);
			Environment.SetEnvironmentVariable (variable, path);
		}
	}
}
