// Stand-in for Android.Views.Display, IWindowManager and WindowManagerLayoutParams of Mono.Android:
// the device's one screen, 1280×800 pixels at density 1.
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
	public class Display : Java.Lang.Object
	{
		public const int ScreenWidth = 1280, ScreenHeight = 800;

		internal static readonly Display Default = new Display ();

		Display ()
		{
		}

		public void GetSize (Point outSize)
		{
			outSize.X = ScreenWidth;
			outSize.Y = ScreenHeight;
		}

		public void GetMetrics (DisplayMetrics outMetrics)
		{
			outMetrics.Density = 1;
		}
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	public class WindowManagerLayoutParams : Java.Lang.Object
	{
	}
}
