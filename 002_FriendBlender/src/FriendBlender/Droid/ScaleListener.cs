using System;
using Android.Views;

namespace FriendBlender.Droid
{
	/// <summary>
	/// Listener of a ScaleGestureDetector that raises ScaleChanged with the factor by which the
	/// span of the fingers changed since the last report.
	/// </summary>
	public class ScaleListener : Java.Lang.Object, ScaleGestureDetector.IOnScaleGestureListener
	{
		public event Action<float> ScaleChanged;

		public bool OnScaleBegin (ScaleGestureDetector detector)
		{
			return true;
		}

		public bool OnScale (ScaleGestureDetector detector)
		{
			if (ScaleChanged != null)
				ScaleChanged (detector.ScaleFactor);
			// true: the detector measures the next factor from the current span.
			return true;
		}

		public void OnScaleEnd (ScaleGestureDetector detector)
		{
		}
	}
}
