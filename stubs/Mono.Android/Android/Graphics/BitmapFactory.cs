// Stand-in for Android.Graphics.BitmapFactory of Mono.Android, decoding through SkiaSharp's SKCodec.
// As on Android: EXIF orientation is not applied, the sample size rounds down to a power of 2, the result
// is immutable unless InMutable is set, and a bounds-only decode fills OutWidth/OutHeight and returns null.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public static class BitmapFactory
	{
		public class Options
		{
			public bool InJustDecodeBounds;
			public int InSampleSize;
			public bool InMutable;
			public Bitmap.Config InPreferredConfig = Bitmap.Config.Argb8888;
			public int OutWidth;
			public int OutHeight;
		}

		/// <summary>Null when the file is missing or not an image.</summary>
		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			if (!File.Exists (pathName))
				return null;
			using (var data = SKData.Create (pathName))
				return Decode (data, opts);
		}

		/// <summary>Reads the stream to its end; null when it is not an image.</summary>
		public static Bitmap DecodeStream (Stream stream, Rect outPadding, Options opts)
		{
			using (var data = ReadAll (stream))
				return Decode (data, opts);
		}

		internal static SKData ReadAll (Stream stream)
		{
			var bytes = new MemoryStream ();
			stream.CopyTo (bytes);
			return SKData.CreateCopy (bytes.ToArray ());
		}

		static Bitmap Decode (SKData data, Options opts)
		{
			opts = opts ?? new Options ();
			using (var codec = data == null ? null : SKCodec.Create (data)) {
				if (codec == null) {
					opts.OutWidth = opts.OutHeight = -1;
					return null;
				}
				int sample = 1;
				while (sample * 2 <= opts.InSampleSize)
					sample *= 2;
				var info = codec.Info;
				int width = (info.Width + sample - 1) / sample, height = (info.Height + sample - 1) / sample;
				opts.OutWidth = width;
				opts.OutHeight = height;
				if (opts.InJustDecodeBounds)
					return null;

				// The preferred config, unless it can't hold the image's alpha.
				var config = opts.InPreferredConfig ?? Bitmap.Config.Argb8888;
				if (config == Bitmap.Config.Rgb565 && info.AlphaType != SKAlphaType.Opaque)
					config = Bitmap.Config.Argb8888;
				var size = codec.GetScaledDimensions (1f / sample);
				var decoded = new SKBitmap (new SKImageInfo (size.Width, size.Height, config.ColorType, config.AlphaType));
				var result = codec.GetPixels (decoded.Info, decoded.GetPixels ());
				if (result != SKCodecResult.Success && result != SKCodecResult.IncompleteInput) {
					decoded.Dispose ();
					return null;
				}
				if (decoded.Width != width || decoded.Height != height) {
					var sampled = new SKBitmap (new SKImageInfo (width, height, config.ColorType, config.AlphaType));
					decoded.ScalePixels (sampled, Paint.Linear);
					decoded.Dispose ();
					decoded = sampled;
				}
				return new Bitmap (decoded, opts.InMutable);
			}
		}
	}
}
