// Stand-in for Android.Graphics.Bitmap of Mono.Android, on SkiaSharp's SKBitmap.
using System;
using System.IO;
using System.Runtime.InteropServices;
using SkiaSharp;

namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		SKBitmap sk;
		readonly int width, height;
		readonly bool mutable;

		internal Bitmap (SKBitmap sk, bool mutable)
		{
			this.sk = sk;
			this.mutable = mutable;
			width = sk.Width;
			height = sk.Height;
		}

		public int Width { get { return width; } }
		public int Height { get { return height; } }
		public bool IsMutable { get { return mutable; } }
		public bool IsRecycled { get { return sk == null; } }

		/// <summary>The pixels; a recycled bitmap has none, so using it fails as on Android.</summary>
		internal SKBitmap Sk {
			get { return sk ?? throw new InvalidOperationException ("Can't use a recycled bitmap"); }
		}

		/// <summary>Frees the pixels. The native memory goes with the last reference (a canvas drawing
		/// with it on another thread keeps its own), so the object stays safe to hold.</summary>
		public void Recycle ()
		{
			sk = null;
		}

		public Config GetConfig ()
		{
			return Config.Of (Sk.ColorType);
		}

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			var bmp = new SKBitmap (new SKImageInfo (width, height, config.ColorType, config.AlphaType));
			bmp.Erase (SKColors.Transparent);
			return new Bitmap (bmp, true);
		}

		/// <summary>The subset of source, transformed by m and moved so its bounds start at 0,0;
		/// an immutable bitmap.</summary>
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			var src = source.Sk;
			var t = m != null ? m.Sk : SKMatrix.Identity;
			var bounds = t.MapRect (new SKRect (0, 0, width, height));
			var info = new SKImageInfo ((int)Math.Round (bounds.Width), (int)Math.Round (bounds.Height), src.ColorType,
				m == null || m.RectStaysRect () ? src.AlphaType : SKAlphaType.Premul);
			if (info.AlphaType != src.AlphaType && info.ColorType == SKColorType.Rgb565)
				info.ColorType = SKColorType.Rgba8888;
			var dst = new SKBitmap (info);
			dst.Erase (SKColors.Transparent);
			using (var canvas = new SKCanvas (dst))
			using (var image = SKImage.FromBitmap (src))
			using (var paint = new SKPaint { IsAntialias = filter }) {
				canvas.Translate (-bounds.Left, -bounds.Top);
				canvas.Concat (t);
				canvas.DrawImage (image, new SKRect (x, y, x + width, y + height), new SKRect (0, 0, width, height),
					filter ? Paint.Linear : Paint.Nearest, paint);
			}
			return new Bitmap (dst, false);
		}

		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			var m = new Matrix ();
			m.SetScale (dstWidth / (float)src.Width, dstHeight / (float)src.Height);
			return CreateBitmap (src, 0, 0, src.Width, src.Height, m, filter);
		}

		public Bitmap Copy (Config config, bool isMutable)
		{
			var copy = new SKBitmap (new SKImageInfo (width, height, config.ColorType, config.AlphaType));
			return Sk.CopyTo (copy, config.ColorType) ? new Bitmap (copy, isMutable) : null;
		}

		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			using (var data = Sk.Encode (format.Format, quality)) {
				if (data == null)
					return false;
				data.SaveTo (stream);
				return true;
			}
		}

		/// <summary>The colour at x, y as an unpremultiplied ARGB int.</summary>
		public int GetPixel (int x, int y)
		{
			if (x < 0 || y < 0 || x >= width || y >= height)
				throw new ArgumentOutOfRangeException (nameof (x));
			return (int)(uint)Sk.GetPixel (x, y);
		}

		/// <summary>Premultiplied RGBA bytes, top row first (what a GL upload of the bitmap takes).</summary>
		internal byte[] ToRgbaPremul ()
		{
			var info = new SKImageInfo (width, height, SKColorType.Rgba8888, SKAlphaType.Premul);
			var bytes = new byte[info.BytesSize];
			var handle = GCHandle.Alloc (bytes, GCHandleType.Pinned);
			try {
				using (var pixmap = Sk.PeekPixels ())
					pixmap.ReadPixels (info, handle.AddrOfPinnedObject (), info.RowBytes, 0, 0);
			} finally {
				handle.Free ();
			}
			return bytes;
		}

		/// <summary>A mutable ARGB_8888 bitmap of premultiplied RGBA bytes, top row first.</summary>
		internal static Bitmap FromRgbaPremul (int width, int height, byte[] rgba)
		{
			var bmp = new SKBitmap (new SKImageInfo (width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
			Marshal.Copy (rgba, 0, bmp.GetPixels (), rgba.Length);
			return new Bitmap (bmp, true);
		}

		public sealed class Config
		{
			public static readonly Config Argb8888 = new Config (SKColorType.Rgba8888, SKAlphaType.Premul);
			public static readonly Config Rgb565 = new Config (SKColorType.Rgb565, SKAlphaType.Opaque);

			internal readonly SKColorType ColorType;
			internal readonly SKAlphaType AlphaType;

			Config (SKColorType colorType, SKAlphaType alphaType)
			{
				ColorType = colorType;
				AlphaType = alphaType;
			}

			internal static Config Of (SKColorType colorType)
			{
				return colorType == SKColorType.Rgb565 ? Rgb565 : Argb8888;
			}
		}

		public sealed class CompressFormat
		{
			public static readonly CompressFormat Jpeg = new CompressFormat (SKEncodedImageFormat.Jpeg);
			public static readonly CompressFormat Png = new CompressFormat (SKEncodedImageFormat.Png);

			internal readonly SKEncodedImageFormat Format;

			CompressFormat (SKEncodedImageFormat format)
			{
				Format = format;
			}
		}
	}
}
