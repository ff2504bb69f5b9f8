// Stand-in for Android.Views.ScaleGestureDetector of Mono.Android: follows the span between the fingers
// down and tells its listener when a scale gesture begins, changes and ends.
using System;
using Android.Content;

namespace Android.Views
{
	public class ScaleGestureDetector : Java.Lang.Object
	{
		// Android's span slop: twice the touch slop of 8 dp.
		const float SpanSlop = 16;

		readonly IOnScaleGestureListener listener;
		float initialSpan;

		public ScaleGestureDetector (Context context, IOnScaleGestureListener listener)
		{
			this.listener = listener;
		}

		public bool IsInProgress { get; private set; }
		public float CurrentSpan { get; private set; }
		public float PreviousSpan { get; private set; }
		public float ScaleFactor => PreviousSpan > 0 ? CurrentSpan / PreviousSpan : 1;

		public virtual bool OnTouchEvent (MotionEvent e)
		{
			var action = e.ActionMasked;
			bool streamEnds = action == MotionEventActions.Up || action == MotionEventActions.Cancel;
			bool configChanged = action == MotionEventActions.Down || streamEnds
				|| action == MotionEventActions.PointerDown || action == MotionEventActions.PointerUp;
			if (configChanged && IsInProgress) {
				listener.OnScaleEnd (this);
				IsInProgress = false;
				initialSpan = 0;
			}
			if (streamEnds)
				return true;

			// Focus and span over the fingers that stay down; the span of two fingers is their distance.
			int skip = action == MotionEventActions.PointerUp ? e.ActionIndex : -1;
			int count = 0;
			float sumX = 0, sumY = 0;
			for (int i = 0; i < e.PointerCount; i++)
				if (i != skip) {
					sumX += e.GetX (i);
					sumY += e.GetY (i);
					count++;
				}
			float fx = sumX / count, fy = sumY / count, devX = 0, devY = 0;
			for (int i = 0; i < e.PointerCount; i++)
				if (i != skip) {
					devX += Math.Abs (e.GetX (i) - fx);
					devY += Math.Abs (e.GetY (i) - fy);
				}
			float span = count < 2 ? 0 : (float)Math.Sqrt (Math.Pow (devX / count * 2, 2) + Math.Pow (devY / count * 2, 2));

			if (configChanged) {
				CurrentSpan = PreviousSpan = initialSpan = span;
				return true;
			}
			if (!IsInProgress && span > 0 && Math.Abs (span - initialSpan) > SpanSlop) {
				CurrentSpan = PreviousSpan = span;
				IsInProgress = listener.OnScaleBegin (this);
			}
			if (action == MotionEventActions.Move) {
				CurrentSpan = span;
				if (IsInProgress && listener.OnScale (this))
					PreviousSpan = CurrentSpan;
			}
			return true;
		}

		public interface IOnScaleGestureListener
		{
			bool OnScale (ScaleGestureDetector detector);
			bool OnScaleBegin (ScaleGestureDetector detector);
			void OnScaleEnd (ScaleGestureDetector detector);
		}
	}
}
