/*
 * Adds a tutorial arrow image to a RelativeLayout. The ArrowPosition picks a target point near a
 * screen corner or the bottom centre. The target's screen quadrant picks one of four arrow images.
 * The image view is sized from a dp width and placed with margins. Visibility and RecycleImages
 * then act on that view.
 */
using System;
using System.Drawing;
using Android.Content;
using Android.Graphics;

using Android.Widget;
using Android.Views;
using Android.Util;
using Torlalor.Droid;
using Torlalor.Tutorials;

namespace FriendBlender.Droid
{
	public class PointingArrowAndroid
	{
		public static RectangleF baseRect = new RectangleF (0, 0, 128, 128);
		const string arrowToUpperLeft = "arrow-ul.png";
		const string arrowToBottomLeft = "arrow-bl.png";
		const string arrowToUpperRight = "arrow-ur.png";
		const string arrowToBottomRight = "arrow-br.png";
		Bitmap	arrowImage;
		public ImageView imageView;

		public PointingArrowAndroid (ArrowPosition arrowPosition, RelativeLayout parent, Context myContext, Display display, float targetWidthDip=100)
		{
			if (parent == null)
				throw new NullReferenceException ("parent layout is null");

			// Arrow images are 128 units wide; the default 100 dp target gives a scale of about 0.78
			// at density 1, twice that at density 2.
			var metrics = new DisplayMetrics ();
			display.GetMetrics (metrics);
			var scale = targetWidthDip * metrics.Density / baseRect.Width;
			Android.Graphics.Point size = new Android.Graphics.Point ();
			display.GetSize (size);

			System.Drawing.PointF center = new System.Drawing.PointF();

			// Targets sit 5% in from the screen edges; None leaves (0, 0), which gives an
			// upper-left arrow at the top-left corner.
			switch (arrowPosition)
			{
			case ArrowPosition.ToolbarUpperLeft:
				center = new System.Drawing.PointF(size.X * 0.05f, size.Y * 0.05f);
				break;
			case ArrowPosition.ToolbarUpperRight:
				center = new System.Drawing.PointF(size.X * 0.95f, size.Y * 0.05f);
				break;
			case ArrowPosition.ToolbarBottomLeft:
				center = new System.Drawing.PointF(size.X * 0.05f, size.Y * 0.95f);
				break;
			case ArrowPosition.ToolbarBottomRight:
				center = new System.Drawing.PointF(size.X * 0.95f, size.Y * 0.95f);
				break;
			case ArrowPosition.ToolbarBottomCenter:
				center = new System.Drawing.PointF(size.X * 0.5f, size.Y * 0.95f);
				break;
			}

			string arrowFile = arrowToUpperLeft;

			var newRect = new RectangleF (0, 0, baseRect.Width * scale, baseRect.Height * scale);
			var spacingY = 10;

			// Arrows in the upper half hang 10 px below the target, the rest end 10 px above it;
			// e.g. a 1080x1920 screen at density 3 with ToolbarBottomRight gives scale 2.34, a
			// 300x300 rect, target (1026, 1824) and top-left (876, 1514).
			if (center.Y < size.Y * 0.5) {
				if (center.X < size.X * 0.5){
					arrowFile = arrowToUpperLeft;
				}else{
					arrowFile = arrowToUpperRight;
				}
				newRect.Location = new System.Drawing.PointF (center.X - (newRect.Width*0.5f), center.Y + spacingY);

			} else {
				if (center.X < size.X * 0.5) {
					arrowFile = arrowToBottomLeft;
				} else {
					arrowFile = arrowToBottomRight;
				}
				newRect.Location = new System.Drawing.PointF (center.X - (newRect.Width *0.5f), center.Y - spacingY - newRect.Height);
			}

			RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams ((int)newRect.Width,(int)newRect.Height);
			layoutParams.LeftMargin = (int)newRect.X;
			layoutParams.TopMargin = (int)newRect.Y;
			imageView = new ImageView (myContext);
			imageView.LayoutParameters = layoutParams;
			arrowImage = BitmapHelper.FromFile (arrowFile);
			imageView.SetImageBitmap (arrowImage);
			imageView.SetScaleType (Android.Widget.ImageView.ScaleType.CenterCrop);
			parent.AddView (imageView);
		}
		public ViewStates Visibility {
			get{ return imageView.Visibility; }
			set{ imageView.Visibility = value; }
		}
		public void RecycleImages ()
		{
			// The view's bitmap is cleared before recycling so the view no longer refers to the
			// recycled bitmap.
			if (arrowImage != null) {
				imageView.SetImageBitmap (null);
				arrowImage.Recycle ();
			}
		}
	}
}
