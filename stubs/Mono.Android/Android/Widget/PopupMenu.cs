// Stand-in for Android.Widget.PopupMenu of Mono.Android: a menu that pops up over the screen when shown, until
// an item is tapped (which it reports) or it is dismissed.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class PopupMenu : Java.Lang.Object
	{
		readonly Context context;

		public PopupMenu (Context context, View anchor)
		{
			this.context = context;
		}
		internal List<IMenuItem> Items { get; } = new List<IMenuItem> ();

		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		/// <summary>Adds the items of Resources/menu/&lt;name&gt;.xml.</summary>
		public void Inflate (int menuRes)
		{
			Items.AddRange (Inflater.InflateMenu (context, menuRes));
		}

		public void Show ()
		{
			Android.App.DeviceHost.Current?.ShowMenu (this);
		}

		internal void PerformItemClick (IMenuItem item)
		{
			MenuItemClick?.Invoke (this, new MenuItemClickEventArgs (true, item));
		}

		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs (bool handled, IMenuItem item)
			{
				Handled = handled;
				Item = item;
			}

			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}
	}
}
