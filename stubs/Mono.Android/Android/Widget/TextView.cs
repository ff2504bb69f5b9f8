// Stand-in for Android.Widget.TextView, Button and EditText of Mono.Android: views showing a text, with
// its gravity, size, colour and typeface.
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
	public class TextView : View
	{
		ICharSequence text = new Android.Text.SpannedString ("");

		public TextView (Context context) : base (context)
		{
			TextSize = 14;
		}

		public string Text {
			get { return text.ToString (); }
			set { TextFormatted = new Android.Text.SpannedString (value ?? ""); }
		}

		public ICharSequence TextFormatted {
			get { return text; }
			set {
				text = value ?? new Android.Text.SpannedString ("");
				RequestLayout ();
			}
		}

		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

		/// <summary>The text size in pixels.</summary>
		public float TextSize { get; private set; }

		public Typeface Typeface { get; set; }

		internal Color? TextColor { get; private set; }

		public void SetTextSize (ComplexUnitType unit, float size)
		{
			// Density 1: a dip is a pixel.
			TextSize = size;
			RequestLayout ();
		}

		public void SetTextColor (Color color)
		{
			TextColor = color;
		}

		internal override void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			// About 0.55 em a character, 1.2 em a line, wrapped to the width there is.
			var lines = Text.Split ('\n');
			int longest = 0;
			foreach (var l in lines)
				longest = System.Math.Max (longest, l.Length);
			int w = (int)System.Math.Ceiling (longest * TextSize * 0.55f) + PaddingLeft + PaddingRight;
			int rows = lines.Length;
			if (w > availWidth && availWidth > 0)
				rows += (w - 1) / availWidth;
			width = System.Math.Min (w, System.Math.Max (availWidth, 0));
			height = (int)System.Math.Ceiling (rows * TextSize * 1.2f) + PaddingTop + PaddingBottom;
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
			Clickable = true;
			Gravity = GravityFlags.Center;
			SetPadding (8, 8, 8, 8);
		}

		internal override void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			// A button is at least 88×48 dp.
			base.MeasureContent (availWidth, availHeight, out width, out height);
			width = System.Math.Max (width, 88);
			height = System.Math.Max (height, 48);
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context)
		{
			Clickable = true;
		}
	}
}
