// Stand-in for Android.Content.PM.PackageManager of Mono.Android: which activity on the device handles an intent.
namespace Android.Content.PM
{
	public class PackageManager : Java.Lang.Object
	{
		readonly Android.App.DeviceHost host;

		internal PackageManager (Android.App.DeviceHost host)
		{
			this.host = host;
		}

		internal ComponentName Resolve (Intent intent)
		{
			return host.Resolve (intent);
		}
	}
}
