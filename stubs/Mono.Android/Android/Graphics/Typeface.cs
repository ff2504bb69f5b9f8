// Stand-in for Android.Graphics.Typeface of Mono.Android: the default faces a text view can be given.
namespace Android.Graphics
{
	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3
	}

	public sealed class Typeface
	{
		public static readonly Typeface Default = new Typeface (TypefaceStyle.Normal);
		public static readonly Typeface DefaultBold = new Typeface (TypefaceStyle.Bold);

		Typeface (TypefaceStyle style)
		{
			Style = style;
		}

		public TypefaceStyle Style { get; }
		public bool IsBold { get { return (Style & TypefaceStyle.Bold) != 0; } }
	}
}
