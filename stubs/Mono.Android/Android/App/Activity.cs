// Stand-in for Android.App.Activity of Mono.Android.
namespace Android.App
{
	public partial class Activity : Android.Content.Context
	{
	}
}
