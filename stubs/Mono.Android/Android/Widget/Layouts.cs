// Stand-in for Android.Widget.FrameLayout, LinearLayout and RelativeLayout of Mono.Android, with their
// LayoutParams: they place their children by gravity, in a row or column, or by rules and margins.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public enum LayoutRules
	{
		LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignParentLeft = 9, AlignParentTop = 10,
		AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15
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

		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs)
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

		internal override ViewGroup.LayoutParams GenerateLayoutParams (int width, int height, Func<string, string> attr)
		{
			var lp = new LayoutParams (width, height) { Gravity = Inflater.GravityOf (attr ("layout_gravity")) };
			lp.ReadMargins (attr);
			return lp;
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

		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public Orientation Orientation { get; set; }

		public void SetGravity (GravityFlags gravity)
		{
			this.gravity = gravity;
			RequestLayout ();
		}

		public void SetVerticalGravity (GravityFlags verticalGravity)
		{
			SetGravity ((gravity & ~GravityFlags.FillVertical) | (verticalGravity & GravityFlags.FillVertical));
		}

		protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (Orientation == Orientation.Vertical ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
		}

		internal override ViewGroup.LayoutParams GenerateLayoutParams (int width, int height, Func<string, string> attr)
		{
			var lp = new LayoutParams (width, height) { Gravity = Inflater.GravityOf (attr ("layout_gravity")) };
			float.TryParse (attr ("layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float weight);
			lp.Weight = weight;
			lp.ReadMargins (attr);
			return lp;
		}

		/// <summary>Sizes of the children along and across the line, the space they take, and their weights.</summary>
		void MeasureLine (int width, int height, out List<(View c, int along, int across, MarginLayoutParams m)> line, out int used, out float weights)
		{
			bool vertical = Orientation == Orientation.Vertical;
			line = new List<(View, int, int, MarginLayoutParams)> ();
			used = 0;
			weights = 0;
			foreach (var c in Children) {
				if (c.Visibility == ViewStates.Gone)
					continue;
				Measure (c, width, height, out int w, out int h, out var m);
				line.Add ((c, vertical ? h : w, vertical ? w : h, m));
				used += vertical ? h + m.TopMargin + m.BottomMargin : w + m.LeftMargin + m.RightMargin;
				weights += (c.LayoutParameters as LayoutParams)?.Weight ?? 0;
			}
		}

		internal override void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			MeasureLine (availWidth - PaddingLeft - PaddingRight, availHeight - PaddingTop - PaddingBottom, out var line, out int used, out _);
			int across = 0;
			bool vertical = Orientation == Orientation.Vertical;
			foreach (var (c, _, a, m) in line)
				across = Math.Max (across, a + (vertical ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin));
			width = (vertical ? across : used) + PaddingLeft + PaddingRight;
			height = (vertical ? used : across) + PaddingTop + PaddingBottom;
		}

		internal override void LayoutChildren (int width, int height)
		{
			// Children follow one another; what space is left goes to weighted ones, else the gravity places the line.
			bool vertical = Orientation == Orientation.Vertical;
			int innerW = width - PaddingLeft - PaddingRight, innerH = height - PaddingTop - PaddingBottom;
			MeasureLine (innerW, innerH, out var line, out int used, out float weights);
			int free = (vertical ? innerH : innerW) - used;
			int pos = vertical ? PaddingTop : PaddingLeft;
			if (weights <= 0)
				pos = Placement.Place (vertical ? Placement.Vertical (gravity) : Placement.Horizontal (gravity), pos, pos + (vertical ? innerH : innerW), used, 0, 0);
			foreach (var (c, along0, across, m) in line) {
				float weight = (c.LayoutParameters as LayoutParams)?.Weight ?? 0;
				int along = along0 + (weights > 0 && free > 0 ? (int)(free * weight / weights) : 0);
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

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public GravityFlags Gravity { get; set; }
			public float Weight { get; set; }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		internal override ViewGroup.LayoutParams GenerateLayoutParams (int width, int height, Func<string, string> attr)
		{
			var lp = new LayoutParams (width, height);
			lp.ReadMargins (attr);
			foreach (LayoutRules rule in Enum.GetValues (typeof (LayoutRules))) {
				var name = "layout_" + char.ToLowerInvariant (rule.ToString () [0]) + rule.ToString ().Substring (1);
				var value = attr (rule == LayoutRules.LeftOf ? "layout_toLeftOf" : rule == LayoutRules.RightOf ? "layout_toRightOf" : name);
				if (value == "true")
					lp.AddRule (rule);
				else if (value != null && value != "false")
					lp.AddRule (rule, Inflater.IdOf (Context, value));
			}
			return lp;
		}

		internal override void LayoutChildren (int width, int height)
		{
			// Twice over, so a child may name a sibling that comes after it as its anchor.
			var boxes = new Dictionary<int, (int l, int t, int r, int b)> ();
			var placed = new List<(View c, int l, int t, int r, int b)> ();
			for (int pass = 0; pass < 2; pass++) {
				placed.Clear ();
				foreach (var c in Children) {
					if (c.Visibility == ViewStates.Gone)
						continue;
					var lp = c.LayoutParameters ?? new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
					var m = lp as MarginLayoutParams ?? new MarginLayoutParams (0, 0);
					var rules = (lp as LayoutParams)?.Rules ?? new int [16];
					int? Anchor (LayoutRules rule, Func<(int l, int t, int r, int b), int> side) =>
						rules [(int)rule] != 0 && boxes.TryGetValue (rules [(int)rule], out var box) ? side (box) : (int?)null;
					int cw = 0, ch = 0;
					if (lp.Width == ViewGroup.LayoutParams.WrapContent || lp.Height == ViewGroup.LayoutParams.WrapContent)
						c.MeasureContent (width - PaddingLeft - PaddingRight - m.LeftMargin - m.RightMargin, height - PaddingTop - PaddingBottom - m.TopMargin - m.BottomMargin, out cw, out ch);
					Axis (lp.Width, cw, width, PaddingLeft, PaddingRight, m.LeftMargin, m.RightMargin,
						rules [(int)LayoutRules.AlignParentLeft] != 0, rules [(int)LayoutRules.AlignParentRight] != 0,
						Anchor (LayoutRules.RightOf, b => b.r), Anchor (LayoutRules.LeftOf, b => b.l),
						rules [(int)LayoutRules.CenterInParent] != 0 || rules [(int)LayoutRules.CenterHorizontal] != 0, out int l, out int w);
					Axis (lp.Height, ch, height, PaddingTop, PaddingBottom, m.TopMargin, m.BottomMargin,
						rules [(int)LayoutRules.AlignParentTop] != 0, rules [(int)LayoutRules.AlignParentBottom] != 0,
						Anchor (LayoutRules.Below, b => b.b), Anchor (LayoutRules.Above, b => b.t),
						rules [(int)LayoutRules.CenterInParent] != 0 || rules [(int)LayoutRules.CenterVertical] != 0, out int t, out int h);
					if (c.Id != NoId)
						boxes [c.Id] = (l, t, l + w, t + h);
					placed.Add ((c, l, t, l + w, t + h));
				}
			}
			foreach (var (c, l, t, r, b) in placed)
				c.Layout (l, t, r, b);
		}

		/// <summary>One side of a child: its start and length from the parent's edges, anchors and centring.</summary>
		static void Axis (int spec, int content, int size, int padLo, int padHi, int marginLo, int marginHi,
			bool alignLo, bool alignHi, int? anchorLo, int? anchorHi, bool center, out int start, out int length)
		{
			int lo = alignLo ? padLo : anchorLo ?? padLo, hi = alignHi ? size - padHi : anchorHi ?? size - padHi;
			bool loSet = alignLo || anchorLo != null, hiSet = alignHi || anchorHi != null;
			length = Extent (loSet && hiSet && spec < 0 ? ViewGroup.LayoutParams.MatchParent : spec, hi - lo - marginLo - marginHi, content);
			start = loSet ? lo + marginLo : hiSet ? hi - marginHi - length : center ? (size - length) / 2 : lo + marginLo;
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

			public void AddRule (LayoutRules verb, int anchor)
			{
				Rules [(int)verb] = anchor;
			}
		}
	}
}
