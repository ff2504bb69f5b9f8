// Stand-in for Android.Widget.Toast of Mono.Android: a short message that the device shows over the screen.
using Android.Content;

namespace Android.Widget
{
	public class Toast : Java.Lang.Object
	{
		Toast (string text)
		{
			Text = text;
		}

		internal string Text { get; }

		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast (text);
		}

		public void Show ()
		{
			Android.App.DeviceHost.Current?.ShowToast (this);
		}
	}
}
