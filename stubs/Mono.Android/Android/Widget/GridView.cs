// Stand-in for Android.Widget.AdapterView, AbsListView, GridView, BaseAdapter, IListAdapter and ICheckable
// of Mono.Android: the views an adapter makes, in one column, with a checked item and item clicks.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public enum ChoiceMode { None = 0, Single = 1 }

	public interface ICheckable
	{
		bool Checked { get; set; }
	}

	public interface IListAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context)
		{
		}

		public abstract IListAdapter Adapter { get; set; }

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public Java.Lang.Object GetItemAtPosition (int position)
		{
			return Adapter == null || position < 0 || position >= Adapter.Count ? null : Adapter.GetItem (position);
		}

		internal virtual void PerformItemClick (int position)
		{
			ItemClick?.Invoke (this, new ItemClickEventArgs (position));
		}

		public class ItemClickEventArgs : EventArgs
		{
			internal ItemClickEventArgs (int position)
			{
				Position = position;
			}

			public int Position { get; }
		}
	}

	public abstract class AbsListView : AdapterView
	{
		ChoiceMode choiceMode;
		int checkedPosition = -1;
		int downChild = -1;

		protected AbsListView (Context context) : base (context)
		{
		}

		public ChoiceMode ChoiceMode {
			get { return choiceMode; }
			set {
				choiceMode = value;
				checkedPosition = -1;
				ShowChecks ();
			}
		}

		/// <summary>Ignored without a choice mode; in single choice, checking an item unchecks the one before.</summary>
		public void SetItemChecked (int position, bool value)
		{
			if (choiceMode == ChoiceMode.None)
				return;
			if (value)
				checkedPosition = position;
			else if (checkedPosition == position)
				checkedPosition = -1;
			ShowChecks ();
		}

		/// <summary>Tells each item view that can be checked whether it is.</summary>
		internal void ShowChecks ()
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is ICheckable item)
					item.Checked = i == checkedPosition;
		}

		internal override void PerformItemClick (int position)
		{
			SetItemChecked (position, true);
			base.PerformItemClick (position);
		}

		/// <summary>A list takes every touch; lifting the finger on the item it went down on clicks that item.</summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			if (!Enabled)
				return true;
			int child = -1;
			for (int i = 0; i < ChildCount; i++) {
				var c = GetChildAt (i);
				if (c.Visibility == ViewStates.Visible && e.GetX () >= c.Left && e.GetX () < c.Right && e.GetY () >= c.Top && e.GetY () < c.Bottom)
					child = i;
			}
			if (e.ActionMasked == MotionEventActions.Down)
				downChild = child;
			else if (e.ActionMasked == MotionEventActions.Up && child >= 0 && child == downChild)
				PerformItemClick (child);
			return true;
		}

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}
		}
	}

	public class GridView : AbsListView
	{
		IListAdapter adapter;

		public GridView (Context context) : base (context)
		{
		}

		/// <summary>Setting an adapter makes a view for every item at once and shows which are checked.</summary>
		public override IListAdapter Adapter {
			get { return adapter; }
			set {
				adapter = value;
				RemoveAllViews ();
				for (int i = 0; adapter != null && i < adapter.Count; i++) {
					var v = adapter.GetView (i, null, this);
					AddView (v, v.LayoutParameters ?? new LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
				}
				ShowChecks ();
			}
		}

		/// <summary>One column (Android's default numColumns, which the layouts keep): the items one under another;
		/// returns the height they take.</summary>
		int Flow (int width, bool place)
		{
			int inner = Math.Max (0, width - PaddingLeft - PaddingRight), y = PaddingTop;
			for (int i = 0; i < ChildCount; i++) {
				var c = GetChildAt (i);
				Measure (c, inner, int.MaxValue / 2, out int w, out int h, out _);
				if (place)
					c.Layout (PaddingLeft, y, PaddingLeft + Math.Min (w, inner), y + h);
				y += h;
			}
			return y + PaddingBottom;
		}

		internal override void LayoutChildren (int width, int height)
		{
			Flow (width, true);
		}

		internal override void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			width = availWidth;
			height = Flow (availWidth, false);
		}
	}
}
