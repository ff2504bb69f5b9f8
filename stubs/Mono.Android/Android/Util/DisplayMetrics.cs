// Stand-in for Android.Util.DisplayMetrics, ComplexUnitType and IAttributeSet of Mono.Android.
namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels;
		public int HeightPixels;
		public float Density;
		public float ScaledDensity;
	}

	/// <summary>The attributes of one element of a layout file, as the inflater hands them to a view's constructor.</summary>
	public interface IAttributeSet
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceUri, string name);
	}
}
