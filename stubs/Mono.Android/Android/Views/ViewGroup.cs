// Stand-in for Android.Views.ViewGroup of Mono.Android: a view holding children, which it lays out
// (by the subclass's rules) and to which it hands touches, topmost child first.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
	public abstract class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();
		View touchTarget;

		protected ViewGroup (Context context) : base (context)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index)
		{
			return index >= 0 && index < children.Count ? children [index] : null;
		}

		internal IReadOnlyList<View> Children => children;

		public void AddView (View child)
		{
			AddView (child, child.LayoutParameters ?? GenerateDefaultLayoutParams ());
		}

		public virtual void AddView (View child, LayoutParams @params)
		{
			if (child.ParentGroup != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Add (child);
			child.ParentGroup = this;
			child.LayoutParameters = @params;
		}

		public void RemoveAllViews ()
		{
			foreach (var c in children)
				c.ParentGroup = null;
			children.Clear ();
			RequestLayout ();
		}

		internal void MoveToFront (View child)
		{
			children.Remove (child);
			children.Add (child);
			RequestLayout ();
		}

		internal override View Find (int id)
		{
			if (Id == id)
				return this;
			foreach (var c in children) {
				var found = c.Find (id);
				if (found != null)
					return found;
			}
			return null;
		}

		protected internal virtual LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
		}

		/// <summary>The layout parameters an inflated child gets from its layout_* attributes.</summary>
		internal virtual LayoutParams GenerateLayoutParams (int width, int height, Func<string, string> attr)
		{
			var lp = new MarginLayoutParams (width, height);
			lp.ReadMargins (attr);
			return lp;
		}

		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
			LayoutChildren (right - left, bottom - top);
		}

		/// <summary>Places every child that is not Gone inside a box of this size.</summary>
		internal abstract void LayoutChildren (int width, int height);

		internal override void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			// Wraps the children's boxes, margins included; a MatchParent side adds nothing.
			width = height = 0;
			foreach (var c in children) {
				if (c.Visibility == ViewStates.Gone)
					continue;
				Measure (c, availWidth, availHeight, out int w, out int h, out var m);
				if (c.LayoutParameters?.Width != LayoutParams.MatchParent)
					width = Math.Max (width, w + m.LeftMargin + m.RightMargin);
				if (c.LayoutParameters?.Height != LayoutParams.MatchParent)
					height = Math.Max (height, h + m.TopMargin + m.BottomMargin);
			}
			width += PaddingLeft + PaddingRight;
			height += PaddingTop + PaddingBottom;
		}

		static readonly MarginLayoutParams noMargins = new MarginLayoutParams (0, 0);

		/// <summary>A child's size in the space given, less its margins.</summary>
		internal static void Measure (View c, int availWidth, int availHeight, out int width, out int height, out MarginLayoutParams margins)
		{
			var lp = c.LayoutParameters ?? new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
			margins = lp as MarginLayoutParams ?? noMargins;
			int aw = availWidth - margins.LeftMargin - margins.RightMargin, ah = availHeight - margins.TopMargin - margins.BottomMargin;
			int cw = 0, ch = 0;
			if (lp.Width == LayoutParams.WrapContent || lp.Height == LayoutParams.WrapContent)
				c.MeasureContent (aw, ah, out cw, out ch);
			width = Extent (lp.Width, aw, cw);
			height = Extent (lp.Height, ah, ch);
		}

		/// <summary>
		/// Children get a gesture here without the group first being asked to intercept it, as
		/// Android's onInterceptTouchEvent would be. One child then holds the whole gesture,
		/// whereas Android can split further pointers among several children.
		/// </summary>
		public override bool DispatchTouchEvent (MotionEvent e)
		{
			if (e.ActionMasked == MotionEventActions.Down) {
				touchTarget = null;
				for (int i = children.Count - 1; i >= 0; i--) {
					var c = children [i];
					float x = e.GetX (), y = e.GetY ();
					if (c.Visibility != ViewStates.Visible || x < c.Left || y < c.Top || x >= c.Right || y >= c.Bottom)
						continue;
					if (c.DispatchTouchEvent (e.Offset (-c.Left, -c.Top))) {
						touchTarget = c;
						return true;
					}
				}
			} else if (touchTarget != null) {
				var target = touchTarget;
				if (e.ActionMasked == MotionEventActions.Up || e.ActionMasked == MotionEventActions.Cancel)
					touchTarget = null;
				return target.DispatchTouchEvent (e.Offset (-target.Left, -target.Top));
			}
			return base.DispatchTouchEvent (e);
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}

			internal void ReadMargins (Func<string, string> attr)
			{
				// Here a side's own attribute wins, and layout_margin only fills the sides left
				// unset. On Android, a layout_margin that is given sets all four sides, and the
				// per-side attributes are ignored.
				int all = Inflater.Dimension (attr ("layout_margin"), 0);
				LeftMargin = Inflater.Dimension (attr ("layout_marginLeft") ?? attr ("layout_marginStart"), all);
				TopMargin = Inflater.Dimension (attr ("layout_marginTop"), all);
				RightMargin = Inflater.Dimension (attr ("layout_marginRight") ?? attr ("layout_marginEnd"), all);
				BottomMargin = Inflater.Dimension (attr ("layout_marginBottom"), all);
			}
		}
	}
}
