// Stand-in for Android.Widget.ImageView of Mono.Android: a view showing a bitmap with a scale type.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class ImageView : View
	{
		public enum ScaleType { FitCenter, CenterCrop }

		public ImageView (Context context) : base (context)
		{
		}

		public ImageView (Context context, IAttributeSet attrs) : this (context)
		{
		}

		/// <summary>The bitmap shown; the view holds it until another is set, as a drawable does.</summary>
		internal Bitmap Bitmap { get; private set; }

		public virtual void SetImageBitmap (Bitmap bm)
		{
			Bitmap = bm;
			RequestLayout ();
		}

		/// <summary>How the bitmap is fitted into the view when it is drawn.</summary>
		internal ScaleType Scale { get; private set; } = ScaleType.FitCenter;

		public void SetScaleType (ScaleType scaleType)
		{
			Scale = scaleType;
		}

		internal override void MeasureContent (int availWidth, int availHeight, out int width, out int height)
		{
			base.MeasureContent (availWidth, availHeight, out width, out height);
			if (Bitmap != null) {
				width += Bitmap.Width;
				height += Bitmap.Height;
			}
		}
	}
}
