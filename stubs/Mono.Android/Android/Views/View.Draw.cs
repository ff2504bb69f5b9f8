// Stand-in for View.onDraw, View.invalidate and View.isAttachedToWindow of Mono.Android, which the app's
// ImageViewZoomable and BaseActivity call. This host draws no views on a screen (a
// SurfaceView's posted frames are what it shows), so an invalidated view has no frame to redraw; onDraw of a plain
// View draws nothing, as on Android.
using Android.Graphics;

namespace Android.Views
{
	public partial class View
	{
		protected virtual void OnDraw (Canvas canvas)
		{
		}

		public void Invalidate ()
		{
		}

		/// <summary>In an activity's window; SetContentView takes the views of the content before out of it.</summary>
		public bool IsAttachedToWindow => Decor != null;
	}
}
