// Stand-in for Android.Provider.MediaStore of Mono.Android: the camera intent's action and extra.
namespace Android.Provider
{
	public static class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ExtraOutput = "output";
	}
}
