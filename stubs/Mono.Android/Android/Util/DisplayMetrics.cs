// Stand-in for Android.Util.DisplayMetrics, ComplexUnitType and IAttributeSet of Mono.Android.
namespace Android.Util
{
	public enum ComplexUnitType { Dip = 1 }

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density;
	}

	/// <summary>The attributes of one element of a layout file, as the inflater hands them to a view's constructor
	/// (the inflater applies the ones it knows itself).</summary>
	public interface IAttributeSet
	{
	}
}
