// Stand-in for Android.Graphics.Drawables.BitmapDrawable of Mono.Android: a drawable that shows a bitmap.
namespace Android.Graphics.Drawables
{
	public class BitmapDrawable
	{
		public BitmapDrawable (Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
		public int IntrinsicWidth { get { return Bitmap?.Width ?? -1; } }
		public int IntrinsicHeight { get { return Bitmap?.Height ?? -1; } }
	}
}
