// Stand-in for Android.Widget.AdapterView, AbsListView, GridView, BaseAdapter, IListAdapter and ICheckable
// of Mono.Android: a grid of the views an adapter makes, with checked items and item clicks.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

	public interface ICheckable
	{
		bool Checked { get; set; }
		void Toggle ();
	}

	public interface IListAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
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

		public virtual bool PerformItemClick (View view, int position, long id)
		{
			var handler = ItemClick;
			if (handler == null)
				return false;
			handler (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract class AbsListView : AdapterView
	{
		readonly HashSet<int> checkedPositions = new HashSet<int> ();
		ChoiceMode choiceMode;
		int downChild = -1;

		protected AbsListView (Context context) : base (context)
		{
		}

		public ChoiceMode ChoiceMode {
			get { return choiceMode; }
			set {
				choiceMode = value;
				checkedPositions.Clear ();
				ShowChecks ();
			}
		}

		public void SetItemChecked (int position, bool value)
		{
			if (choiceMode == ChoiceMode.None)
				return;
			if (choiceMode == ChoiceMode.Single && value)
				checkedPositions.Clear ();
			if (value)
				checkedPositions.Add (position);
			else
				checkedPositions.Remove (position);
			ShowChecks ();
		}

		/// <summary>Tells each item view that can be checked whether it is.</summary>
		internal void ShowChecks ()
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is ICheckable item)
					item.Checked = checkedPositions.Contains (i);
		}

		public override bool PerformItemClick (View view, int position, long id)
		{
			if (choiceMode != ChoiceMode.None)
				SetItemChecked (position, choiceMode == ChoiceMode.Single || !checkedPositions.Contains (position));
			return base.PerformItemClick (view, position, id);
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
				PerformItemClick (GetChildAt (child), child, Adapter.GetItemId (child));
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
		public const int AutoFit = -1;

		IListAdapter adapter;

		public GridView (Context context) : base (context)
		{
		}

		public GridView (Context context, IAttributeSet attrs) : this (context)
		{
		}

		internal int NumColumns { get; set; } = 1;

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

		internal override ViewGroup.LayoutParams GenerateLayoutParams (int width, int height, Func<string, string> attr)
		{
			return new LayoutParams (width, height);
		}

		/// <summary>Rows of columns of equal width; returns the height the rows take.</summary>
		int Flow (int width, bool place)
		{
			int inner = Math.Max (0, width - PaddingLeft - PaddingRight), columns = NumColumns;
			if (columns == AutoFit) {
				int first = 0;
				if (ChildCount > 0)
					Measure (GetChildAt (0), inner, int.MaxValue / 2, out first, out _, out _);
				columns = first > 0 ? Math.Max (1, inner / first) : 1;
			}
			int columnWidth = inner / Math.Max (1, columns), y = PaddingTop, rowHeight = 0;
			for (int i = 0; i < ChildCount; i++) {
				if (i % columns == 0) {
					y += rowHeight;
					rowHeight = 0;
				}
				var c = GetChildAt (i);
				Measure (c, columnWidth, int.MaxValue / 2, out int w, out int h, out _);
				int x = PaddingLeft + i % columns * columnWidth;
				if (place)
					c.Layout (x, y, x + Math.Min (w, columnWidth), y + h);
				rowHeight = Math.Max (rowHeight, h);
			}
			return y + rowHeight + PaddingBottom;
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
