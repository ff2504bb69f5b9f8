using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using FriendBlender.Droid;

namespace Torlalor.Droid
{
	/// <summary>
	/// An ImageView whose picture the user zooms with two fingers and pans; ResetTransform shows
	/// it unzoomed again.
	/// </summary>
	public class ImageViewZoomable : ImageView
	{
		readonly Matrix zoom = new Matrix ();

		public ImageViewZoomable (Context context) : base (context)
		{
			Init (context);
		}

		public ImageViewZoomable (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Init (context);
		}

		void Init (Context context)
		{
			var sl = new ScaleListener ();
			// Zooms about the view's centre; pans follow the fingers' mean point.
			sl.ScaleChanged += f => {
				zoom.PostScale (f, f, Width / 2f, Height / 2f);
				Invalidate ();
			};
			var ml = new MoveGestureDetector.MoveListener ();
			ml.FocusChanged += d => {
				zoom.PostTranslate (d.X, d.Y);
				Invalidate ();
			};
			var s = new Android.Views.ScaleGestureDetector (context, sl);
			var m = new MoveGestureDetector (context, ml);
			Touch += (sender, e) => {
				s.OnTouchEvent (e.Event);
				m.OnTouchEvent (e.Event);
			};
		}

		public void ResetTransform ()
		{
			zoom.SetScale (1f, 1f);
			Invalidate ();
		}

		protected override void OnDraw (Canvas canvas)
		{
			// Android restores the canvas after each view draws, so the zoom stays with this view.
			canvas.Concat (zoom);
			base.OnDraw (canvas);
		}
	}
}
