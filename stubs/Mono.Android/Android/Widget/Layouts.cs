// Stand-in for Android.Widget.FrameLayout, LinearLayout and RelativeLayout of Mono.Android, with their
// LayoutParams: they place their children by gravity, in a row or column, or by rules (against the parent's
// edges or centre) and margins.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	/// <summary>
	/// Only rules against the parent are defined. Android's RelativeLayout also has CenterVertical
	/// and rules against sibling views, such as below or left of another id, which this stub
	/// neither defines nor applies.
	/// </summary>
	public enum LayoutRules
	{
		AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14
	}

	static class Placement
	{
		/// <summary>Where a box of this size (plus margins) goes between lo and hi: -1 start, 0 centre, 1 end.</summary>
		internal static int Place (int side, int lo, int hi, int size, int marginLo, int marginHi)
		{
			return side < 0 ? lo + marginLo : side > 0 ? hi - marginHi - size : lo + (hi - lo - size) / 2 + marginLo - marginHi;
		}

		internal static int Horizontal (GravityFlags g)
		{
			int h = (int)g & 7;
			return h == 1 ? 0 : h == 5 ? 1 : -1;
		}

		internal static int Vertical (GravityFlags g)
		{
			int v = (int)g & 0x70;
			return v == 0x10 ? 0 : v == 0x50 ? 1 : -1;
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}

		internal GravityFlags ForegroundGravity { get; private set; }

		public void SetForegroundGravity (GravityFlags foregroundGravity)
		{
			ForegroundGravity = foregroundGravity;
		}

		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
		}

		internal override void LayoutChildren (int width, int height)
		{
			foreach (var c in Children) {
				if (c.Visibility == ViewStates.Gone)
					continue;
				Measure (c, width - PaddingLeft - PaddingRight, height - PaddingTop - PaddingBottom, out int w, out int h, out var m);
				var g = (c.LayoutParameters as LayoutParams)?.Gravity ?? GravityFlags.NoGravity;
				int x = Placement.Place (Placement.Horizontal (g), PaddingLeft, width - PaddingRight, w, m.LeftMargin, m.RightMargin);
				int y = Placement.Place (Placement.Vertical (g), PaddingTop, height - PaddingBottom, h, m.TopMargin, m.BottomMargin);
				c.Layout (x, y, x + w, y + h);
			}
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public GravityFlags Gravity { get; set; }
		}
	}

	public class LinearLayout : ViewGroup
	{
		GravityFlags gravity = GravityFlags.Top | GravityFlags.Start;

		public LinearLayout (Context context) : base (context)
		{
		}

		public Orientation Orientation { get; set; }

		public void SetVerticalGravity (GravityFlags verticalGravity)
		{
			gravity = (gravity & ~GravityFlags.FillVertical) | (verticalGravity & GravityFlags.FillVertical);
			RequestLayout ();
		}

		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (Orientation == Orientation.Vertical ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
		}

		/// <summary>Sizes of the children along and across the line, and the space they take.</summary>
		void MeasureLine (int width, int height, out List<(View c, int along, int across, MarginLayoutParams m)> line, out int used)
		{
			bool vertical = Orientation == Orientation.Vertical;
			line = new List<(View, int, int, MarginLayoutParams)> ();
			used = 0;
			foreach (var c in Children) {
				if (c.Visibility == ViewStates.Gone)
					continue;
				// Each child is measured against the whole inner box, so a MatchParent child along
				// the line takes the full length even after earlier siblings. Android's
				// LinearLayout gives it only the length those siblings leave.
				Measure (c, width, height, out int w, out int h, out var m);
				line.Add ((c, vertical ? h : w, vertical ? w : h, m));
				used += vertical ? h + m.TopMargin + m.BottomMargin : w + m.LeftMargin + m.RightMargin;
			}
		}

		internal override void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			MeasureLine (availWidth - PaddingLeft - PaddingRight, availHeight - PaddingTop - PaddingBottom, out var line, out int used);
			int across = 0;
			bool vertical = Orientation == Orientation.Vertical;
			foreach (var (c, _, a, m) in line)
				across = Math.Max (across, a + (vertical ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin));
			width = (vertical ? across : used) + PaddingLeft + PaddingRight;
			height = (vertical ? used : across) + PaddingTop + PaddingBottom;
		}

		internal override void LayoutChildren (int width, int height)
		{
			// Children follow one another; the gravity places the line.
			bool vertical = Orientation == Orientation.Vertical;
			int innerW = width - PaddingLeft - PaddingRight, innerH = height - PaddingTop - PaddingBottom;
			MeasureLine (innerW, innerH, out var line, out int used);
			int pos = vertical ? PaddingTop : PaddingLeft;
			pos = Placement.Place (vertical ? Placement.Vertical (gravity) : Placement.Horizontal (gravity), pos, pos + (vertical ? innerH : innerW), used, 0, 0);
			foreach (var (c, along, across, m) in line) {
				var g = (c.LayoutParameters as LayoutParams)?.Gravity ?? GravityFlags.NoGravity;
				if (g == GravityFlags.NoGravity)
					g = gravity;
				if (vertical) {
					int x = Placement.Place (Placement.Horizontal (g), PaddingLeft, width - PaddingRight, across, m.LeftMargin, m.RightMargin);
					pos += m.TopMargin;
					c.Layout (x, pos, x + across, pos + along);
					pos += along + m.BottomMargin;
				} else {
					int y = Placement.Place (Placement.Vertical (g), PaddingTop, height - PaddingBottom, across, m.TopMargin, m.BottomMargin);
					pos += m.LeftMargin;
					c.Layout (pos, y, pos + along, y + across);
					pos += along + m.RightMargin;
				}
			}
		}

		/// <summary>
		/// Unlike Android's LinearLayout.LayoutParams, there is no weight, so no child gets a share
		/// of the space the line leaves free.
		/// </summary>
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public GravityFlags Gravity { get; set; }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context)
		{
		}

		internal override ViewGroup.LayoutParams GenerateLayoutParams (int width, int height, Func<string, string> attr)
		{
			var lp = new LayoutParams (width, height);
			lp.ReadMargins (attr);
			foreach (LayoutRules rule in Enum.GetValues (typeof (LayoutRules)))
				if (attr ("layout_" + char.ToLowerInvariant (rule.ToString () [0]) + rule.ToString ().Substring (1)) == "true")
					lp.AddRule (rule);
			return lp;
		}

		internal override void LayoutChildren (int width, int height)
		{
			foreach (var c in Children) {
				if (c.Visibility == ViewStates.Gone)
					continue;
				var lp = c.LayoutParameters ?? new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				var m = lp as MarginLayoutParams ?? new MarginLayoutParams (0, 0);
				var rules = (lp as LayoutParams)?.Rules ?? new int [16];
				bool Has (LayoutRules rule) => rules [(int)rule] != 0;
				int cw = 0, ch = 0;
				if (lp.Width == ViewGroup.LayoutParams.WrapContent || lp.Height == ViewGroup.LayoutParams.WrapContent)
					c.MeasureContent (width - PaddingLeft - PaddingRight - m.LeftMargin - m.RightMargin, height - PaddingTop - PaddingBottom - m.TopMargin - m.BottomMargin, out cw, out ch);
				Axis (lp.Width, cw, width, PaddingLeft, PaddingRight, m.LeftMargin, m.RightMargin, Has (LayoutRules.AlignParentLeft),
					Has (LayoutRules.AlignParentRight), Has (LayoutRules.CenterInParent) || Has (LayoutRules.CenterHorizontal), out int l, out int w);
				Axis (lp.Height, ch, height, PaddingTop, PaddingBottom, m.TopMargin, m.BottomMargin, Has (LayoutRules.AlignParentTop),
					Has (LayoutRules.AlignParentBottom), Has (LayoutRules.CenterInParent), out int t, out int h);
				c.Layout (l, t, l + w, t + h);
			}
		}

		/// <summary>One side of a child: its start and length from the parent's edges and centring.</summary>
		static void Axis (int spec, int content, int size, int padLo, int padHi, int marginLo, int marginHi,
			bool alignLo, bool alignHi, bool center, out int start, out int length)
		{
			int lo = padLo, hi = size - padHi;
			length = Extent (alignLo && alignHi && spec < 0 ? ViewGroup.LayoutParams.MatchParent : spec, hi - lo - marginLo - marginHi, content);
			start = alignLo ? lo + marginLo : alignHi ? hi - marginHi - length : center ? (size - length) / 2 : lo + marginLo;
		}

		public new class LayoutParams : MarginLayoutParams
		{
			internal readonly int [] Rules = new int [16];

			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public void AddRule (LayoutRules verb)
			{
				Rules [(int)verb] = -1;
			}
		}
	}
}
