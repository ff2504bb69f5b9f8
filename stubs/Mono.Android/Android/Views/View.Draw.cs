// Stand-in for View.onDraw and View.invalidate of Mono.Android, which the app's ImageViewZoomable overrides and
// calls. This host draws no views on a screen (a SurfaceView's posted frames are what it shows), so an invalidated
// view has no frame to redraw; onDraw of a plain View draws nothing, as on Android.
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
	}
}
