// Stand-in for Android.Views.IMenuItem of Mono.Android: one item of a menu inflated from Resources/menu.
namespace Android.Views
{
	public interface IMenuItem
	{
		int ItemId { get; }
	}

	sealed class MenuItem : Java.Lang.Object, IMenuItem
	{
		public MenuItem (int itemId, string title)
		{
			ItemId = itemId;
			Title = title;
		}

		public int ItemId { get; }
		public string Title { get; }
	}
}
