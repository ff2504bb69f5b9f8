// Stand-in for Android.Views.View of Mono.Android: a rectangle in the window's view tree that lays out,
// takes touches (Touch listeners first, then clicks) and keeps its visibility, enabled state and background.
using System;
using Android.Content;
using Android.Graphics;
using Android.Views.Animations;

namespace Android.Views
{
	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0, Center = 17, Top = 48, FillVertical = 112, Start = 8388611
	}

	public partial class View : Java.Lang.Object
	{
		public const int NoId = -1;

		ViewStates visibility;
		ViewGroup.LayoutParams layoutParams;
		EventHandler click;
		bool pressed;

		public View (Context context)
		{
			Context = context;
			Enabled = true;
		}

		public Context Context { get; }
		public Android.Content.Res.Resources Resources => Context.Resources;
		public virtual int Id { get; set; } = NoId;
		public bool Enabled { get; set; }
		public bool Clickable { get; set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public Animation Animation { get; set; }
		internal ViewGroup ParentGroup { get; set; }
		internal Color? BackgroundColor { get; private set; }

		public ViewStates Visibility {
			get { return visibility; }
			set {
				if (visibility == value)
					return;
				// Only a change to or from Gone moves other views; Invisible keeps its place.
				bool relayout = visibility == ViewStates.Gone || value == ViewStates.Gone;
				visibility = value;
				if (relayout)
					RequestLayout ();
			}
		}

		public ViewGroup.LayoutParams LayoutParameters {
			get { return layoutParams; }
			set {
				layoutParams = value;
				RequestLayout ();
			}
		}

		/// <summary>Visible, with every ancestor visible, in an activity's window.</summary>
		public bool IsShown {
			get {
				for (View v = this; v != null; v = v.ParentGroup)
					if (v.visibility != ViewStates.Visible)
						return false;
				return Decor != null;
			}
		}

		/// <summary>The root of the window this view is in, if it is in one.</summary>
		internal Android.App.Activity.DecorView Decor {
			get {
				View v = this;
				while (v.ParentGroup != null)
					v = v.ParentGroup;
				return v as Android.App.Activity.DecorView;
			}
		}

		public event EventHandler Click {
			add { click += value; Clickable = true; }
			remove { click -= value; }
		}

		public event EventHandler<TouchEventArgs> Touch;

		public bool HasOnClickListeners => click != null;

		public virtual bool PerformClick ()
		{
			if (click == null)
				return false;
			click (this, EventArgs.Empty);
			return true;
		}

		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			var touch = Touch;
			if (touch != null && Enabled) {
				var args = new TouchEventArgs (true, e);
				touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		/// <summary>A clickable view takes the whole gesture; an enabled one clicks when the finger lifts inside it.</summary>
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			if (!Clickable)
				return false;
			if (!Enabled)
				return true;
			switch (e.ActionMasked) {
			case MotionEventActions.Down:
				pressed = true;
				break;
			case MotionEventActions.Up:
				if (pressed && e.GetX () >= 0 && e.GetY () >= 0 && e.GetX () < Width && e.GetY () < Height)
					PerformClick ();
				pressed = false;
				break;
			case MotionEventActions.Cancel:
				pressed = false;
				break;
			}
			return true;
		}

		public void SetBackgroundColor (Color color)
		{
			BackgroundColor = color;
		}

		public void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
			RequestLayout ();
		}

		public void ClearAnimation ()
		{
			Animation?.Cancel ();
			Animation = null;
		}

		public void BringToFront ()
		{
			ParentGroup?.MoveToFront (this);
		}

		/// <summary>The first view of this tree, depth first, with the id.</summary>
		internal virtual View Find (int id)
		{
			return Id == id ? this : null;
		}

		/// <summary>Lays the whole window out again, as Android does before the next frame.</summary>
		public void RequestLayout ()
		{
			Decor?.LayoutWindow ();
		}

		public void Layout (int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			OnLayout (changed, l, t, r, b);
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		/// <summary>The size the view asks for when its layout parameters say WrapContent.</summary>
		internal virtual void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			width = PaddingLeft + PaddingRight;
			height = PaddingTop + PaddingBottom;
		}

		/// <summary>One side's length for a layout parameter: exact, the space there is, or the content's.</summary>
		internal static int Extent (int spec, int avail, int content)
		{
			return spec >= 0 ? spec : spec == ViewGroup.LayoutParams.MatchParent ? Math.Max (0, avail) : Math.Max (0, Math.Min (content, avail));
		}

		internal void ScreenOrigin (out int x, out int y)
		{
			x = Left;
			y = Top;
			for (var p = ParentGroup; p != null; p = p.ParentGroup) {
				x += p.Left;
				y += p.Top;
			}
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public interface IOnFocusChangeListener
		{
			void OnFocusChange (View v, bool hasFocus);
		}
	}
}
