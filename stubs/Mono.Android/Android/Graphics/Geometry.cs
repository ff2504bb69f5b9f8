// Stand-in for Android.Graphics.RectF, Rect, Point and PointF of Mono.Android: plain value holders.
namespace Android.Graphics
{
	public class RectF
	{
		public float Left, Top, Right, Bottom;

		public RectF ()
		{
		}

		public RectF (float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Width () { return Right - Left; }
		public float Height () { return Bottom - Top; }
		public float CenterX () { return (Left + Right) * 0.5f; }
		public float CenterY () { return (Top + Bottom) * 0.5f; }
	}

	public class Rect
	{
		public int Left, Top, Right, Bottom;

		public Rect ()
		{
		}

		public Rect (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Width () { return Right - Left; }
		public int Height () { return Bottom - Top; }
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

		public PointF ()
		{
		}

		public PointF (float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
