using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Project.Tests
{
	/// <summary>
	/// Before any app class is touched, boots a fresh device folder through DeviceHost, so the app's folders
	/// (external storage, personal folder, temp folder) are the device's.
	/// </summary>
	static class TestDevice
	{
		public static string Root { get; private set; }

		[ModuleInitializer]
		internal static void Boot ()
		{
			Root = Path.Combine (Path.GetTempPath (), "project-tests-" + Guid.NewGuid ().ToString ("N"));
			new Android.App.DeviceHost (Root);
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete (Root, true);
		}
	}
}
