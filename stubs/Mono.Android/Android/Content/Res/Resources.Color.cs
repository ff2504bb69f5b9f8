// Stand-in for Android.Content.Res.Resources of Mono.Android: a colour resource as an Android.Graphics.Color.
namespace Android.Content.Res
{
	public partial class Resources
	{
		public Android.Graphics.Color GetColor (int id)
		{
			return new Android.Graphics.Color (GetColorArgb (id));
		}
	}
}
