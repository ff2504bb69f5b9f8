// Stand-in for Android.Graphics.Matrix of Mono.Android, on SkiaSharp's SKMatrix.
// Android's order: PreX makes this = this * X (X applies first), PostX makes this = X * this (X applies last).
using SkiaSharp;

namespace Android.Graphics
{
	public class Matrix
	{
		internal SKMatrix Sk = SKMatrix.Identity;

		public Matrix ()
		{
		}

		public Matrix (Matrix src)
		{
			if (src != null)
				Sk = src.Sk;
		}

		bool Pre (SKMatrix m)
		{
			Sk = SKMatrix.Concat (Sk, m);
			return true;
		}

		bool Post (SKMatrix m)
		{
			Sk = SKMatrix.Concat (m, Sk);
			return true;
		}

		public void SetScale (float sx, float sy)
		{
			Sk = SKMatrix.CreateScale (sx, sy);
		}

		public bool PreScale (float sx, float sy, float px, float py)
		{
			return Pre (SKMatrix.CreateScale (sx, sy, px, py));
		}

		public bool PreRotate (float degrees, float px, float py)
		{
			return Pre (SKMatrix.CreateRotationDegrees (degrees, px, py));
		}

		public bool PostScale (float sx, float sy)
		{
			return Post (SKMatrix.CreateScale (sx, sy));
		}

		public bool PostScale (float sx, float sy, float px, float py)
		{
			return Post (SKMatrix.CreateScale (sx, sy, px, py));
		}

		public bool PostRotate (float degrees)
		{
			return Post (SKMatrix.CreateRotationDegrees (degrees));
		}

		public bool PostTranslate (float dx, float dy)
		{
			return Post (SKMatrix.CreateTranslation (dx, dy));
		}

		/// <summary>this = a * b (b applies first); a or b may be this matrix.</summary>
		public bool SetConcat (Matrix a, Matrix b)
		{
			Sk = SKMatrix.Concat (a.Sk, b.Sk);
			return true;
		}

		/// <summary>Writes the inverse into inverse (which may be this matrix); false, and nothing
		/// written, when there is none.</summary>
		public bool Invert (Matrix inverse)
		{
			if (!Sk.TryInvert (out var inv))
				return false;
			inverse.Sk = inv;
			return true;
		}

		/// <summary>Row-major: scaleX, skewX, transX, skewY, scaleY, transY, persp0..2.</summary>
		public void SetValues (float[] values)
		{
			Sk = new SKMatrix (values [0], values [1], values [2], values [3], values [4], values [5],
				values [6], values [7], values [8]);
		}

		public void GetValues (float[] values)
		{
			Sk.Values.CopyTo (values, 0);
		}

		internal bool RectStaysRect ()
		{
			return ((Sk.SkewX == 0 && Sk.SkewY == 0) || (Sk.ScaleX == 0 && Sk.ScaleY == 0))
				&& Sk.Persp0 == 0 && Sk.Persp1 == 0;
		}

		/// <summary>Replaces rect with the bounds of its mapped corners; true when those corners
		/// still form an axis-aligned rectangle.</summary>
		public bool MapRect (RectF rect)
		{
			var r = Sk.MapRect (new SKRect (rect.Left, rect.Top, rect.Right, rect.Bottom));
			rect.Left = r.Left;
			rect.Top = r.Top;
			rect.Right = r.Right;
			rect.Bottom = r.Bottom;
			return RectStaysRect ();
		}
	}
}
