// Stand-in for Android.Content.Context of Mono.Android: the app's assets and content resolver, which every
// context of the one app process shares.
namespace Android.Content
{
	public abstract partial class Context
	{
		static readonly Res.AssetManager assets = new Res.AssetManager ();
		static readonly ContentResolver contentResolver = new ContentResolver ();

		public virtual Res.AssetManager Assets { get { return assets; } }
		public virtual ContentResolver ContentResolver { get { return contentResolver; } }
	}
}
