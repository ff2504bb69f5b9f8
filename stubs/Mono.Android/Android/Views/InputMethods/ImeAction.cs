// Stand-in for Android.Views.InputMethods of Mono.Android: the namespace that the app's using lines name; none of
// its members is called.
namespace Android.Views.InputMethods
{
	public enum ImeAction
	{
	}
}
