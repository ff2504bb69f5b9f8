// Stand-in for Android.Views.MotionEvent of Mono.Android: one touch event with the position of every
// pointer down, in the coordinates of the view it is handed to.
namespace Android.Views
{
	public enum MotionEventActions
	{
		Down = 0, Up = 1, Move = 2, Cancel = 3, PointerDown = 5, PointerUp = 6, Mask = 255, PointerIndexMask = 65280, PointerIndexShift = 8
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		readonly int [] ids;
		readonly float [] xs, ys;

		internal MotionEvent (MotionEventActions action, int [] ids, float [] xs, float [] ys)
		{
			Action = action;
			this.ids = ids;
			this.xs = xs;
			this.ys = ys;
		}

		public static MotionEvent Obtain (MotionEvent other)
		{
			return new MotionEvent (other.Action, (int [])other.ids.Clone (), (float [])other.xs.Clone (), (float [])other.ys.Clone ());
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
			return new MotionEvent (Action, ids, x, y);
		}

		public MotionEventActions Action { get; }
		public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
		public int ActionIndex => ((int)Action & (int)MotionEventActions.PointerIndexMask) >> (int)MotionEventActions.PointerIndexShift;
		public int PointerCount => ids.Length;

		public float GetX () => xs [0];
		public float GetY () => ys [0];
		public float GetX (int pointerIndex) => xs [pointerIndex];
		public float GetY (int pointerIndex) => ys [pointerIndex];
		public int GetPointerId (int pointerIndex) => ids [pointerIndex];
	}
}
