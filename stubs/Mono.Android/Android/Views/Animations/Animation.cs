// Stand-in for Android.Views.Animations.Animation, RotateAnimation, IInterpolator and LinearInterpolator of
// Mono.Android: an animation's timing and whether it runs. This host draws no views (a SurfaceView's posted
// frames are what it shows), so no turned picture is worked out.
namespace Android.Views.Animations
{
	public enum RepeatMode { Restart = 1 }

	public interface IInterpolator
	{
	}

	public class LinearInterpolator : Java.Lang.Object, IInterpolator
	{
	}

	public abstract class Animation : Java.Lang.Object
	{
		public long Duration { get; set; }
		public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
		public int RepeatCount { get; set; }
		public IInterpolator Interpolator { get; set; }
		public bool HasStarted { get; private set; }

		public void Start ()
		{
			HasStarted = true;
		}

		public void Cancel ()
		{
			HasStarted = false;
		}
	}

	public class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees, float pivotX, float pivotY)
		{
		}
	}
}
