// Stand-in for Android.Graphics.RectF, Rect, Point and PointF of Mono.Android: plain value holders.
namespace Android.Graphics
{
	public class RectF
	{
		public float Left, Top, Right, Bottom;

		public float CenterX () { return (Left + Right) * 0.5f; }
		public float CenterY () { return (Top + Bottom) * 0.5f; }
	}

	/// <summary>Only named by BitmapFactory.DecodeStream's outPadding, which callers pass as null.</summary>
	public class Rect
	{
	}

	public class Point
	{
		public int X, Y;

		public Point ()
		{
		}

		public Point (int x, int y)
		{
			X = x;
			Y = y;
		}
	}

	public class PointF
	{
		public float X, Y;

		public PointF (float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
