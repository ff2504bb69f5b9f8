// Stand-in for Android.Views.Animations.Animation, RotateAnimation, IInterpolator and LinearInterpolator of
// Mono.Android: an animation's timing, and the rotation it gives at a time.
using System;

namespace Android.Views.Animations
{
	public enum RepeatMode { Restart = 1, Reverse = 2 }

	public interface IInterpolator
	{
		float GetInterpolation (float input);
	}

	public class LinearInterpolator : Java.Lang.Object, IInterpolator
	{
		public float GetInterpolation (float input)
		{
			return input;
		}
	}

	public abstract class Animation : Java.Lang.Object
	{
		DateTime? started;

		public long Duration { get; set; }
		public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
		public int RepeatCount { get; set; }
		public IInterpolator Interpolator { get; set; }
		public bool HasStarted => started != null;

		public void Start ()
		{
			started = DateTime.UtcNow;
		}

		public void Cancel ()
		{
			started = null;
		}

		/// <summary>How far through the animation it is (0 to 1, through the interpolator), counting its repeats.</summary>
		internal float Progress {
			get {
				if (started == null || Duration <= 0)
					return 0;
				double ms = (DateTime.UtcNow - started.Value).TotalMilliseconds;
				long round = (long)(ms / Duration);
				if (RepeatCount >= 0 && round > RepeatCount)
					return RepeatMode == RepeatMode.Reverse && RepeatCount % 2 == 1 ? 0 : 1;
				float t = (float)(ms % Duration / Duration);
				if (RepeatMode == RepeatMode.Reverse && round % 2 == 1)
					t = 1 - t;
				return Interpolator?.GetInterpolation (t) ?? t;
			}
		}
	}

	public class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees, float pivotX, float pivotY)
		{
			FromDegrees = fromDegrees;
			ToDegrees = toDegrees;
			PivotX = pivotX;
			PivotY = pivotY;
		}

		internal float FromDegrees { get; }
		internal float ToDegrees { get; }
		internal float PivotX { get; }
		internal float PivotY { get; }

		/// <summary>The angle the view is turned to now.</summary>
		internal float Degrees => FromDegrees + (ToDegrees - FromDegrees) * Progress;
	}
}
