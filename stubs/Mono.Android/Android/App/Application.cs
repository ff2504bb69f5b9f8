// Stand-in for Android.App.Application of Mono.Android: the process's application object.
namespace Android.App
{
	public partial class Application : Android.Content.Context
	{
		static Android.Content.Context context;

		/// <summary>The application's context; DeviceHost sets it when it boots a device.</summary>
		public static Android.Content.Context Context {
			get { return context ??= new Application (); }
			internal set { context = value; }
		}
	}
}
