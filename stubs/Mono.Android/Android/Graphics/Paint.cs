// Stand-in for Android.Graphics.Paint, Shader, BitmapShader, Xfermode, PorterDuffXfermode and PorterDuff of
// Mono.Android, on SkiaSharp's SKPaint, SKShader and SKBlendMode.
using SkiaSharp;

namespace Android.Graphics
{
	public class Paint
	{
		internal static readonly SKSamplingOptions Nearest = new SKSamplingOptions (SKFilterMode.Nearest);
		internal static readonly SKSamplingOptions Linear = new SKSamplingOptions (SKFilterMode.Linear);

		Xfermode xfermode;
		Shader shader;

		public Paint ()
		{
			Color = Color.Black;
		}

		public bool AntiAlias { get; set; }
		public bool FilterBitmap { get; set; }
		public Color Color { get; set; }

		public int Alpha {
			get { return Color.A; }
			set { Color = new Color (Color.R, Color.G, Color.B, value); }
		}

		public Xfermode SetXfermode (Xfermode mode)
		{
			return xfermode = mode;
		}

		public Shader SetShader (Shader s)
		{
			return shader = s;
		}

		internal SKSamplingOptions Sampling { get { return FilterBitmap ? Linear : Nearest; } }

		/// <summary>A new SKPaint with these settings; the caller disposes it.</summary>
		internal SKPaint ToSk ()
		{
			return new SKPaint {
				IsAntialias = AntiAlias,
				Color = Color.Sk,
				BlendMode = xfermode != null ? xfermode.BlendMode : SKBlendMode.SrcOver,
				Shader = shader?.ToSk (Sampling)
			};
		}
	}

	public class Xfermode
	{
		internal SKBlendMode BlendMode;
	}

	public static class PorterDuff
	{
		public enum Mode
		{
			/// <summary>Android's MULTIPLY: [Sa * Da, Sc * Dc], Skia's Modulate.</summary>
			Multiply
		}
	}

	public class PorterDuffXfermode : Xfermode
	{
		public PorterDuffXfermode (PorterDuff.Mode mode)
		{
			switch (mode) {
			case PorterDuff.Mode.Multiply:
				BlendMode = SKBlendMode.Modulate;
				break;
			}
		}
	}

	public abstract class Shader
	{
		/// <summary>Repeat, the one tiling the app uses.</summary>
		public enum TileMode
		{
			Repeat
		}

		internal abstract SKShader ToSk (SKSamplingOptions sampling);
	}

	public class BitmapShader : Shader
	{
		readonly Bitmap bitmap;

		/// <summary>
		/// tileX and tileY are ignored, and the shader always repeats on both axes (Repeat is the
		/// only TileMode here); Android's BitmapShader applies the mode given for each axis.
		/// </summary>
		public BitmapShader (Bitmap bitmap, TileMode tileX, TileMode tileY)
		{
			this.bitmap = bitmap;
		}

		internal override SKShader ToSk (SKSamplingOptions sampling)
		{
			using (var image = SKImage.FromBitmap (bitmap.Sk))
				return image.ToShader (SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, sampling);
		}
	}
}
