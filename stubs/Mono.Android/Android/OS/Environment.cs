// Stand-in for Android.OS.Environment of Mono.Android: the shared (external) storage, which is the folder that
// the EXTERNAL_STORAGE variable names, as on Android (DeviceHost sets it to the device's sdcard/).
namespace Android.OS
{
	public static class Environment
	{
		public const string DirectoryPictures = "Pictures";

		public static Java.IO.File ExternalStorageDirectory {
			get { return new Java.IO.File (System.Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE") ?? "/sdcard"); }
		}

		public static Java.IO.File GetExternalStoragePublicDirectory (string type)
		{
			return new Java.IO.File (ExternalStorageDirectory, type);
		}
	}
}
