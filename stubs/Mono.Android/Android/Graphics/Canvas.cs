// Stand-in for Android.Graphics.Canvas of Mono.Android, on SkiaSharp's SKCanvas.
// As on Android: only a mutable bitmap can be drawn into, and a recycled bitmap can't be drawn or drawn into.
using System;
using SkiaSharp;

namespace Android.Graphics
{
	public class Canvas
	{
		Bitmap target;
		SKCanvas sk;

		public Canvas ()
		{
		}

		public Canvas (Bitmap bitmap)
		{
			SetBitmap (bitmap);
		}

		public void SetBitmap (Bitmap bitmap)
		{
			if (bitmap != null && !bitmap.IsMutable)
				throw new InvalidOperationException ("Immutable bitmap passed to Canvas");
			target = bitmap;
			sk = bitmap == null ? null : new SKCanvas (bitmap.Sk);
		}

		/// <summary>The canvas to draw on, or null for a canvas without a bitmap (draws nothing).</summary>
		SKCanvas Target {
			get {
				if (target != null && target.IsRecycled)
					throw new InvalidOperationException ("Canvas: trying to use a recycled bitmap");
				return sk;
			}
		}

		public void DrawColor (Color color)
		{
			Target?.DrawColor (color.Sk, SKBlendMode.SrcOver);
		}

		public void DrawRect (float left, float top, float right, float bottom, Paint paint)
		{
			using (var p = paint.ToSk ())
				Target?.DrawRect (new SKRect (left, top, right, bottom), p);
		}

		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint)
		{
			var m = new Matrix ();
			m.PostTranslate (left, top);
			DrawBitmap (bitmap, m, paint);
		}

		public void DrawBitmap (Bitmap bitmap, Matrix matrix, Paint paint)
		{
			var canvas = Target;
			using (var image = SKImage.FromBitmap (bitmap.Sk))
			using (var p = paint?.ToSk ()) {
				if (canvas == null)
					return;
				canvas.Save ();
				canvas.Concat (matrix.Sk);
				canvas.DrawImage (image, 0, 0, paint?.Sampling ?? Paint.Nearest, p);
				canvas.Restore ();
			}
		}

		public void Concat (Matrix matrix)
		{
			Target?.Concat (matrix.Sk);
		}
	}
}
