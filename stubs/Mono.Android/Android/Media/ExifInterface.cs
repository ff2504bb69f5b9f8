// Stand-in for Android.Media.ExifInterface of Mono.Android: reads a JPEG's EXIF orientation through SkiaSharp's
// SKCodec (whose encoded origin carries the EXIF orientation value); an image without one reads as Normal.
using System.IO;
using SkiaSharp;

namespace Android.Media
{
	public class ExifInterface
	{
		public const string TagOrientation = "Orientation";
		public const int OrientationUndefined = 0;
		public const int OrientationNormal = 1;
		public const int OrientationRotate180 = 3;
		public const int OrientationRotate90 = 6;
		public const int OrientationRotate270 = 8;

		readonly int orientation;

		public ExifInterface (string filename)
		{
			using (var stream = File.OpenRead (filename))
				orientation = Read (stream);
		}

		public ExifInterface (Stream inputStream)
		{
			orientation = Read (inputStream);
		}

		static int Read (Stream stream)
		{
			using (var data = Android.Graphics.BitmapFactory.ReadAll (stream))
			using (var codec = SKCodec.Create (data))
				return codec == null ? OrientationUndefined : (int)codec.EncodedOrigin;
		}

		/// <summary>The tag's value; defaultValue for a tag this image lacks.</summary>
		public int GetAttributeInt (string tag, int defaultValue)
		{
			return tag == TagOrientation && orientation != OrientationUndefined ? orientation : defaultValue;
		}
	}
}
