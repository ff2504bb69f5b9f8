// Stand-in for Android.Util.AndroidRuntimeException of Mono.Android: the base of the framework's unchecked exceptions.
namespace Android.Util
{
	public class AndroidRuntimeException : Java.Lang.RuntimeException
	{
		public AndroidRuntimeException (string name) : base (name)
		{
		}
	}
}
