using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;

namespace Torlalor.Droid
{
	/// <summary>
	/// Loads, turns and saves the screens' bitmaps. A bare file name ("face-mask.png") names an
	/// asset of the app, anything else a file by its path. Loaded bitmaps are immutable unless
	/// asked mutable; they ignore EXIF orientation (see GetImageRotation and Rotate).
	/// </summary>
	public static class BitmapHelper
	{
		public const int JpegQuality = 95;

		/// <summary>
		/// The image scaled by previewScale, e.g. 0.5 gives half the width and height.
		/// </summary>
		public static Bitmap FromFile (string file, bool mutable = false, float previewScale = 1, Bitmap.Config config = null)
		{
			return Load (o => Decode (file, o), Bounds (o => Decode (file, o), file), previewScale, mutable, config);
		}

		/// <summary>
		/// The image fitted inside maxWidth x maxHeight with its aspect kept; scale is the factor
		/// applied, never above 1 unless upscale is set.
		/// </summary>
		public static Bitmap FromFile (string file, bool mutable, int maxWidth, int maxHeight, out float scale,
			Bitmap.Config config = null, bool upscale = false)
		{
			var bounds = Bounds (o => Decode (file, o), file);
			scale = Fit (bounds, maxWidth, maxHeight, upscale);
			return Load (o => Decode (file, o), bounds, scale, mutable, config);
		}

		/// <summary>
		/// As FromFile with a box, for content that can be read only once: the first stream gives
		/// the size, the second the pixels (two streams of the same content).
		/// </summary>
		public static Bitmap FromStream (Stream bounds, Stream pixels, bool mutable, int maxWidth, int maxHeight,
			out float scale, Bitmap.Config config)
		{
			var size = Bounds (o => BitmapFactory.DecodeStream (bounds, null, o), "stream");
			scale = Fit (size, maxWidth, maxHeight, false);
			return Load (o => BitmapFactory.DecodeStream (pixels, null, o), size, scale, mutable, config);
		}

		static Bitmap Decode (string file, BitmapFactory.Options options)
		{
			if (Path.GetFileName (file) != file)
				return BitmapFactory.DecodeFile (file, options);
			using (var asset = Application.Context.Assets.Open (file))
				return BitmapFactory.DecodeStream (asset, null, options);
		}

		static BitmapFactory.Options Bounds (Func<BitmapFactory.Options, Bitmap> decode, string name)
		{
			var options = new BitmapFactory.Options { InJustDecodeBounds = true };
			decode (options);
			if (options.OutWidth <= 0 || options.OutHeight <= 0)
				throw new IOException ("Not an image: " + name);
			return options;
		}

		static float Fit (BitmapFactory.Options bounds, int maxWidth, int maxHeight, bool upscale)
		{
			float scale = Math.Min (maxWidth / (float)bounds.OutWidth, maxHeight / (float)bounds.OutHeight);
			return upscale ? scale : Math.Min (scale, 1f);
		}

		/// <summary>
		/// Decodes at the largest power-of-2 reduction that keeps at least the wanted size, then
		/// scales to it exactly.
		/// </summary>
		static Bitmap Load (Func<BitmapFactory.Options, Bitmap> decode, BitmapFactory.Options bounds, float scale,
			bool mutable, Bitmap.Config config)
		{
			int width = Math.Max (1, (int)Math.Round (bounds.OutWidth * scale));
			int height = Math.Max (1, (int)Math.Round (bounds.OutHeight * scale));
			var options = new BitmapFactory.Options {
				InSampleSize = 1,
				InMutable = mutable,
				InPreferredConfig = config ?? Bitmap.Config.Argb8888
			};
			while (scale * options.InSampleSize * 2 <= 1)
				options.InSampleSize *= 2;
			var decoded = decode (options);
			if (decoded.Width == width && decoded.Height == height)
				return decoded;
			var scaled = Bitmap.CreateScaledBitmap (decoded, width, height, true);
			decoded.Recycle ();
			if (!mutable)
				return scaled;
			var copy = scaled.Copy (scaled.GetConfig (), true);
			scaled.Recycle ();
			return copy;
		}

		/// <summary>
		/// How far the image at path must be turned clockwise to stand upright (0, 90, 180 or 270),
		/// from its EXIF orientation.
		/// </summary>
		public static int GetImageRotation (Context context, string path)
		{
			return Degrees (new ExifInterface (path));
		}

		public static int GetImageRotation (Context context, Android.Net.Uri uri)
		{
			using (var stream = context.ContentResolver.OpenInputStream (uri))
				return Degrees (new ExifInterface (stream));
		}

		static int Degrees (ExifInterface exif)
		{
			switch (exif.GetAttributeInt (ExifInterface.TagOrientation, ExifInterface.OrientationNormal)) {
			case ExifInterface.OrientationRotate90:
				return 90;
			case ExifInterface.OrientationRotate180:
				return 180;
			case ExifInterface.OrientationRotate270:
				return 270;
			default:
				return 0;
			}
		}

		/// <summary>
		/// A new bitmap: source turned clockwise by degrees.
		/// </summary>
		public static Bitmap Rotate (Bitmap source, int degrees)
		{
			var m = new Matrix ();
			m.PostRotate (degrees);
			return Bitmap.CreateBitmap (source, 0, 0, source.Width, source.Height, m, true);
		}

		/// <summary>
		/// Writes the bitmap to path as a JPEG, replacing any file there.
		/// </summary>
		public static void SaveToFile (Bitmap bitmap, Context context, string path)
		{
			using (var stream = File.Create (path)) {
				if (!bitmap.Compress (Bitmap.CompressFormat.Jpeg, JpegQuality, stream))
					throw new IOException ("Could not encode " + path);
			}
		}

		/// <summary>
		/// Saves the bitmap as Pictures/folder/name on the shared storage and has the media scanner
		/// add it to the gallery.
		/// </summary>
		public static void SaveToGallery (Bitmap bitmap, Context context, string folder, string name)
		{
			var pictures = Android.OS.Environment.GetExternalStoragePublicDirectory (Android.OS.Environment.DirectoryPictures);
			var directory = Path.Combine (pictures.AbsolutePath, folder);
			Directory.CreateDirectory (directory);
			var path = Path.Combine (directory, name);
			SaveToFile (bitmap, context, path);
			MediaScannerConnection.ScanFile (context, new[] { path }, new[] { "image/jpeg" }, null);
		}

		/// <summary>
		/// The matrix's scale factor (the length of its transformed x axis), whatever its rotation
		/// or mirroring.
		/// </summary>
		public static float CurrentScale (Matrix m)
		{
			var values = new float[9];
			m.GetValues (values);
			return (float)Math.Sqrt (values [0] * values [0] + values [3] * values [3]);
		}

		public static PointF CurrentTranslation (Matrix m)
		{
			var values = new float[9];
			m.GetValues (values);
			return new PointF (values [2], values [5]);
		}
	}
}
