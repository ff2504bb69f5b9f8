// Stand-in for Android.Graphics.Drawables of Mono.Android: the namespace that the app's using lines name; none of
// its members is called.
namespace Android.Graphics.Drawables
{
	public class BitmapDrawable
	{
	}
}
