// Stand-in for Android.Graphics.Typeface of Mono.Android: the bold default face a text view can be given.
namespace Android.Graphics
{
	public sealed class Typeface
	{
		public static readonly Typeface DefaultBold = new Typeface ();

		Typeface ()
		{
		}
	}
}
