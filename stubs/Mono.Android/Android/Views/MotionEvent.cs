// Stand-in for Android.Views.MotionEvent of Mono.Android: one touch event with the position of every
// pointer down, in the coordinates of the view it is handed to.
using System;

namespace Android.Views
{
	public enum MotionEventActions
	{
		Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, PointerDown = 5, PointerUp = 6,
		Pointer1Down = 5, Pointer1Up = 6, Pointer2Down = 261, Pointer2Up = 262, Pointer3Down = 517, Pointer3Up = 518,
		Mask = 255, PointerIndexMask = 65280, PointerIndexShift = 8
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		readonly int [] ids;
		readonly float [] xs, ys;
		readonly float rawDx, rawDy;

		internal MotionEvent (long downTime, long eventTime, MotionEventActions action, int [] ids, float [] xs, float [] ys, float rawDx = 0, float rawDy = 0)
		{
			DownTime = downTime;
			EventTime = eventTime;
			Action = action;
			this.ids = ids;
			this.xs = xs;
			this.ys = ys;
			this.rawDx = rawDx;
			this.rawDy = rawDy;
		}

		public static MotionEvent Obtain (MotionEvent other)
		{
			return new MotionEvent (other.DownTime, other.EventTime, other.Action, (int [])other.ids.Clone (), (float [])other.xs.Clone (), (float [])other.ys.Clone (), other.rawDx, other.rawDy);
		}

		/// <summary>The same event moved by (dx, dy), as a parent hands it to a child.</summary>
		internal MotionEvent Offset (float dx, float dy)
		{
			var x = new float [xs.Length];
			var y = new float [ys.Length];
			for (int i = 0; i < x.Length; i++) {
				x [i] = xs [i] + dx;
				y [i] = ys [i] + dy;
			}
			return new MotionEvent (DownTime, EventTime, Action, ids, x, y, rawDx - dx, rawDy - dy);
		}

		public long DownTime { get; }
		public long EventTime { get; }
		public MotionEventActions Action { get; }
		public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
		public int ActionIndex => ((int)Action & (int)MotionEventActions.PointerIndexMask) >> (int)MotionEventActions.PointerIndexShift;
		public int PointerCount => ids.Length;
		public float RawX => xs [0] + rawDx;
		public float RawY => ys [0] + rawDy;

		public float GetX () => xs [0];
		public float GetY () => ys [0];
		public float GetX (int pointerIndex) => xs [pointerIndex];
		public float GetY (int pointerIndex) => ys [pointerIndex];
		public int GetPointerId (int pointerIndex) => ids [pointerIndex];
		public int FindPointerIndex (int pointerId) => Array.IndexOf (ids, pointerId);
	}
}
