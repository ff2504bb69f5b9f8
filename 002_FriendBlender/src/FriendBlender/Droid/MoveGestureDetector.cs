using System;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace FriendBlender.Droid
{
	/// <summary>
	/// Reports how far the mean point of the fingers on screen moves. A finger put down or lifted
	/// changes the mean point but is not reported as a move.
	/// </summary>
	public class MoveGestureDetector
	{
		public class MoveListener
		{
			public event Action<PointF> FocusChanged;

			public virtual void OnMove (PointF delta)
			{
				if (FocusChanged != null)
					FocusChanged (delta);
			}
		}

		readonly MoveListener listener;
		bool tracking;
		float lastX, lastY;

		public MoveGestureDetector (Context context, MoveListener listener)
		{
			this.listener = listener;
		}

		public bool OnTouchEvent (MotionEvent e)
		{
			var action = e.ActionMasked;
			if (action == MotionEventActions.Up || action == MotionEventActions.Cancel) {
				tracking = false;
				return true;
			}
			// The finger being lifted no longer counts towards the mean point.
			int skip = action == MotionEventActions.PointerUp ? e.ActionIndex : -1;
			float x = 0, y = 0;
			int n = 0;
			for (int i = 0; i < e.PointerCount; i++) {
				if (i == skip)
					continue;
				x += e.GetX (i);
				y += e.GetY (i);
				n++;
			}
			x /= n;
			y /= n;
			if (tracking && action == MotionEventActions.Move && (x != lastX || y != lastY))
				listener.OnMove (new PointF (x - lastX, y - lastY));
			tracking = true;
			lastX = x;
			lastY = y;
			return true;
		}
	}
}
