using System;
using Android.Content;
using Android.Views;

namespace FriendBlender.Droid
{
	/// <summary>
	/// Reports how far the line between two fingers turns, in degrees, counter-clockwise on
	/// screen positive. It is fed two-finger events only.
	/// </summary>
	public class RotateGestureDetector
	{
		public class RotateListener
		{
			public event Action<float> RotationChanged;

			public virtual void OnRotate (float deltaDegrees)
			{
				if (RotationChanged != null)
					RotationChanged (deltaDegrees);
			}
		}

		readonly RotateListener listener;
		bool tracking;
		int id0, id1;
		float lastAngle;

		public RotateGestureDetector (Context context, RotateListener listener)
		{
			this.listener = listener;
		}

		public bool OnTouchEvent (MotionEvent e)
		{
			var action = e.ActionMasked;
			if (action == MotionEventActions.Up || action == MotionEventActions.PointerUp || action == MotionEventActions.Cancel || e.PointerCount < 2) {
				tracking = false;
				return true;
			}
			float angle = Angle (e);
			// A new pair of fingers starts a new gesture instead of jumping to its angle.
			if (tracking && action == MotionEventActions.Move && id0 == e.GetPointerId (0) && id1 == e.GetPointerId (1)) {
				float delta = angle - lastAngle;
				if (delta > 180f)
					delta -= 360f;
				else if (delta <= -180f)
					delta += 360f;
				if (delta != 0f)
					listener.OnRotate (delta);
			}
			tracking = true;
			id0 = e.GetPointerId (0);
			id1 = e.GetPointerId (1);
			lastAngle = angle;
			return true;
		}

		static float Angle (MotionEvent e)
		{
			// Screen y grows downwards, so it is negated for a counter-clockwise positive angle.
			return (float)(Math.Atan2 (e.GetY (0) - e.GetY (1), e.GetX (1) - e.GetX (0)) * 180.0 / Math.PI);
		}
	}
}
