// Stand-in for Android.Graphics.Color of Mono.Android: an ARGB colour that converts to Android's colour int.
using SkiaSharp;

namespace Android.Graphics
{
	public struct Color
	{
		readonly uint argb;

		public Color (int r, int g, int b, int a)
		{
			argb = (uint)((a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff));
		}

		public Color (int argb)
		{
			this.argb = (uint)argb;
		}

		public byte A { get { return (byte)(argb >> 24); } }
		public byte R { get { return (byte)(argb >> 16); } }
		public byte G { get { return (byte)(argb >> 8); } }
		public byte B { get { return (byte)argb; } }

		public static Color Black { get { return new Color (0, 0, 0, 255); } }
		public static Color White { get { return new Color (255, 255, 255, 255); } }
		public static Color Transparent { get { return new Color (0); } }

		internal SKColor Sk { get { return new SKColor (argb); } }
	}
}
