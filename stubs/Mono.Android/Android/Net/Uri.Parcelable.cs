// Stand-in for Android.Net.Uri of Mono.Android: a Uri travels in an intent's extras (EXTRA_OUTPUT, EXTRA_STREAM).
namespace Android.Net
{
	public partial class Uri : Android.OS.IParcelable
	{
	}
}
