// Stand-in for Android.Views.SurfaceView, ISurfaceHolder and Surface of Mono.Android: a view with its own
// drawing surface; each posted canvas becomes the view's newest frame, which the screen shows.
using System.Threading;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
	public class SurfaceView : View
	{
		static long frames;

		public SurfaceView (Context context) : base (context)
		{
			Holder = new SurfaceHolder (this);
		}

		public ISurfaceHolder Holder { get; }

		/// <summary>The newest frame posted, and its number among all frames posted on the device.</summary>
		internal Bitmap Frame { get; private set; }
		internal long FrameNumber { get; private set; }

		internal void Post (Bitmap frame)
		{
			lock (this) {
				Frame = frame;
				FrameNumber = Interlocked.Increment (ref frames);
			}
		}

		sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
		{
			readonly SurfaceView view;
			Bitmap locked;

			public SurfaceHolder (SurfaceView view)
			{
				this.view = view;
				Surface = new Surface (view);
			}

			public Surface Surface { get; }

			public Canvas LockCanvas ()
			{
				if (!Surface.IsValid)
					return null;
				locked = Bitmap.CreateBitmap (view.Width, view.Height, Bitmap.Config.Argb8888);
				return new Canvas (locked);
			}

			public void UnlockCanvasAndPost (Canvas canvas)
			{
				view.Post (locked);
				locked = null;
			}
		}
	}

	public interface ISurfaceHolder
	{
		Surface Surface { get; }
		Canvas LockCanvas ();
		void UnlockCanvasAndPost (Canvas canvas);
	}

	public class Surface : Java.Lang.Object
	{
		readonly SurfaceView view;

		internal Surface (SurfaceView view)
		{
			this.view = view;
		}

		/// <summary>A surface exists while its view is shown in a started activity's window with a size.</summary>
		public bool IsValid => view.IsShown && view.Width > 0 && view.Height > 0 && view.Decor.Activity.IsVisible;
	}
}
