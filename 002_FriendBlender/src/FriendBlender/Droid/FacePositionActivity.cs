/*
 * Lets the user place the composition image behind a masked face crop: pinch, rotate and drag
 * gestures change bgTransform while the face stays where constFaceTransform puts it. OnResume
 * builds everything anew: a half-scale canvas bitmap, preview bitmaps, the matrices and a
 * background render task. That task redraws whenever needsProcessing is set and, 400 ms after the
 * last redraw, draws a full blend of the face. The touch handler and the render task share
 * bgTransform under its lock, and isActive ends the loop. On Continue, saveCurrentComposition
 * redoes the blend at full size and writes it back to the composition file.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Threading.Tasks;
using FriendBlender;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace FriendBlender.Droid
{

	[Activity (Label = "FacePositionActivity",Theme="@style/ThemeNewFriendBlenderApp")]			
	public class FacePositionActivity : BaseActivity
	{

		ScaleGestureDetector scaleDetector;
		RotateGestureDetector rotateDetector;
		MoveGestureDetector moveDetector;

		/// <summary>
		/// needsProcessing asks the render loop for a redraw and isActive keeps the loop alive;
		/// both are written on the UI thread and read on the render task.
		/// </summary>
		bool needsProcessing;
		bool isActive;
		Task renderTask;
		myCanvasView canvasV;

		Bitmap bmpCurrentComp;
		Bitmap bmpFaceCrop, bmpFaceCropMasked, bmpMask;

		/// <summary>
		/// bgTransform places the composition and constFaceTransform places the face, both in the
		/// space that viewTransform then fits onto the canvas bitmap.
		/// </summary>
		Matrix constFaceTransform, bgTransform, viewTransform;
		float previewScale;

		/// <summary>
		/// stopAll recycles every bitmap, so the activity depends on OnResume to load them again.
		/// </summary>
		protected override void OnSaveInstanceState (Bundle outState)
		{
			stopAll ();
			base.OnSaveInstanceState (outState);
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			AvailableTutorials = new System.Collections.Generic.List<Torlalor.Tutorials.Tutorial> {
				SharedStaticMemory.TutorialPositionScreen
			};
		}

		public override void updateView ()
		{
			var mainLayout = FindViewById<RelativeLayout> (Resource.Id.MyView);
			var topText = FindViewById<EditText> (Resource.Id.tbTopMessage);
			var button1 = FindViewById<Button> (Resource.Id.btLeft);
			var button2 = FindViewById<Button> (Resource.Id.btRight);

			UpdateTooltipVisibility (mainLayout, topText, button1, button2, AvailableTutorials, this.BaseContext, WindowManager.DefaultDisplay);
		} 

		protected override void OnResume ()
		{
			// Instantiate
			SetContentView (Resource.Layout.Position);
			// The canvas bitmap and preview bitmaps are loaded at half size;
			// saveCurrentComposition scales the translations back by 1/previewScale.
			previewScale = 0.5f;

			canvasV = new myCanvasView (this);
			DisplayMetrics displayMetrics = new DisplayMetrics ();
			WindowManager.DefaultDisplay.GetMetrics (displayMetrics);
			var canvasDimensions = SizeThatFits (-1, TOOLBAR_HEIGHT * displayMetrics.Density * 2 - 2); // upper button + lower button + 1 pixel line
            canvasV.Bmp = Bitmap.CreateBitmap ((int)(canvasDimensions.X * previewScale), (int)(canvasDimensions.Y * previewScale), Bitmap.Config.Argb8888);
			Canvas myCanvas = new Canvas (canvasV.Bmp);

			RelativeLayout.LayoutParams layoutParamsMyView = new RelativeLayout.LayoutParams (canvasDimensions.X, canvasDimensions.Y);
			layoutParamsMyView.AddRule (LayoutRules.CenterInParent);
			canvasV.LayoutParameters = layoutParamsMyView;

			var relLayout = FindViewById<RelativeLayout> (Resource.Id.relLayout);
			relLayout.AddView (canvasV);

			// Load Bitmaps
			bmpCurrentComp = Torlalor.Droid.BitmapHelper.FromFile (Composition.IMG_COMP_FINAL_URI, false, previewScale);
			bmpFaceCrop = Torlalor.Droid.BitmapHelper.FromFile (Composition.IMG_FACE_CROP_URI, false, previewScale);
			float dummy;
			// The black mask is loaded at the face crop's size so mask and face pixels line up;
			// the out value is not used.
			bmpMask = Torlalor.Droid.BitmapHelper.FromFile (
				SharedStaticMemory.CurrentComposition.MaskBlackFileName, false, bmpFaceCrop.Width, bmpFaceCrop.Height, out dummy);
			// bmpFaceCropMasked is the face crop multiplied by the white mask, used only for the
			// translucent preview; the plain crop and the black mask go to the real blend.
			bmpFaceCropMasked = Bitmap.CreateBitmap (bmpFaceCrop.Width, bmpFaceCrop.Height, Bitmap.Config.Argb8888);
			Canvas c = new Canvas (bmpFaceCropMasked);
			Paint maskPaint = new Paint ();
			maskPaint.AntiAlias = true;
			maskPaint.FilterBitmap = false;
			c.DrawBitmap (bmpFaceCrop, 0, 0, maskPaint);
			using (Bitmap bmpMaskWhite = Torlalor.Droid.BitmapHelper.FromFile (SharedStaticMemory.CurrentComposition.MaskWhiteFileName, 
			         false, bmpFaceCrop.Width, bmpFaceCrop.Height, out dummy, null, true)) {
				maskPaint.SetXfermode (new PorterDuffXfermode (PorterDuff.Mode.Multiply));
				maskPaint.SetShader (new BitmapShader (bmpMaskWhite, Shader.TileMode.Repeat, Shader.TileMode.Repeat));
				c.DrawRect (0, 0, bmpFaceCrop.Width, bmpFaceCrop.Height, maskPaint);
				bmpMaskWhite.Recycle ();
			}

			// Transform bmpCurrentComp so it fits on the preview region	
			viewTransform = new Matrix ();
			// Calculate ViewScale
			float viewScale = (float)canvasV.Bmp.Height / (float)bmpCurrentComp.Height;
			// Fits by height, then by width if too wide; e.g. canvas bitmap 540x800 and
			// composition 1000x1000 give 0.8, but 800 > 540 so 0.54, and the translation centres
			// it at (0, 130).
			if (bmpCurrentComp.Width * viewScale > canvasV.Bmp.Width) {
				viewScale = (float)canvasV.Bmp.Width / (float)bmpCurrentComp.Width;
			}
			viewTransform.SetScale (viewScale, viewScale);
			viewTransform.PostTranslate (
				canvasV.Bmp.Width / 2f - bmpCurrentComp.Width / 2f * viewScale, 
				canvasV.Bmp.Height / 2f - bmpCurrentComp.Height / 2f * viewScale
			);


			// All later drawing on myCanvas goes through viewTransform, so bgTransform and
			// constFaceTransform work in composition pixels.
			myCanvas.Concat (viewTransform);

			// Transform bmpFaceCrop so it fits to the center of bmpCurrentComp
			constFaceTransform = new Matrix ();
			// The face is fitted to the composition and shrunk to 85%; e.g. composition 1000x750
			// and face 200x300 give 750/300 = 2.5, width 500 fits, so 2.125, then centred.
			float initialFaceScale = (float)bmpCurrentComp.Height / (float)bmpFaceCrop.Height;
			if (bmpFaceCrop.Width * initialFaceScale > bmpCurrentComp.Width) {
				initialFaceScale = (float)bmpCurrentComp.Width / (float)bmpFaceCrop.Width;
			}
			initialFaceScale = initialFaceScale * 0.85f;

			constFaceTransform.SetScale (initialFaceScale, initialFaceScale);
			constFaceTransform.PostTranslate (
				bmpCurrentComp.Width / 2f - bmpFaceCrop.Width / 2f * initialFaceScale, 
				bmpCurrentComp.Height / 2f - bmpFaceCrop.Height / 2f * initialFaceScale);

			// Flipping about the vertical line through the face centre, the translation X plus
			// half the scaled width, mirrors the face in place.
			if (SharedStaticMemory.CurrentComposition.IsFaceMirrored) {
				constFaceTransform.PostScale (-1, 1, 
					Torlalor.Droid.BitmapHelper.CurrentTranslation (constFaceTransform).X + initialFaceScale * bmpFaceCrop.Width / 2, 0);
			}

			// now its time for the transform gesture!!!!
			float[] transformVals = new float[9];

			bgTransform = new Matrix ();
			// A stored transform restores the last placement; otherwise identity values are stored
			// so the render loop can write into the object without a null check.
			if (SharedStaticMemory.CurrentComposition.BgPositioningTransform != null) {
				bgTransform.SetValues (SharedStaticMemory.CurrentComposition.BgPositioningTransform.AndroidValues);
			} else {
				SharedStaticMemory.CurrentComposition.BgPositioningTransform = new Torlalor.x.AffineTransformData ();
				bgTransform.GetValues (transformVals);
				SharedStaticMemory.CurrentComposition.BgPositioningTransform.AndroidValues = transformVals;
			}

			needsProcessing = true;
			isActive = true;


			Paint p = new Paint ();
			p.AntiAlias = true;
			Paint facePaint = new Paint ();
			// The preview face is drawn at alpha 160 of 255 so the background shows through while
			// positioning.
			facePaint.Alpha = 160;

			// Each detector gets its own copy of the event; rotation is only fed when exactly two
			// fingers are down. The listeners change bgTransform under its lock, which the render
			// thread takes while it clamps and draws it.
			canvasV.Touch += (object sender, View.TouchEventArgs e) => {
				lock (bgTransform) {
					moveDetector.OnTouchEvent (Android.Views.MotionEvent.Obtain(e.Event));
					if (e.Event.PointerCount == 2) {
						rotateDetector.OnTouchEvent (Android.Views.MotionEvent.Obtain(e.Event));
					}
					scaleDetector.OnTouchEvent (Android.Views.MotionEvent.Obtain(e.Event));
				}
				needsProcessing = true;
			};

			var scaleListener = new ScaleListener ();
			scaleDetector = new ScaleGestureDetector (this, scaleListener);
			scaleListener.ScaleChanged += ((newScale) => {
				// PreScale and PreRotate act before bgTransform, pivoting about the point returned
				// by GetImgCenterInView.
				var center = GetImgCenterInView ();
				bgTransform.PreScale (newScale, newScale, center.X, center.Y);
			});

			var rotateListener = new RotateGestureDetector.RotateListener ();
			rotateDetector = new RotateGestureDetector (this, rotateListener);
			rotateListener.RotationChanged += ((newRotationDelta) => {
				var center = GetImgCenterInView ();
				bgTransform.PreRotate (-newRotationDelta, center.X, center.Y);
			});

			MoveGestureDetector.MoveListener moveListener = new MoveGestureDetector.MoveListener ();
			moveDetector = new MoveGestureDetector (this, moveListener);

			moveListener.FocusChanged += ((newFocusDelta) => {
				// The finger movement is divided by canvasV.ViewScale and viewScale to turn it
				// into the units of bgTransform's post-translation.
				bgTransform.PostTranslate (newFocusDelta.X / (canvasV.ViewScale.Width * viewScale), newFocusDelta.Y / (canvasV.ViewScale.Height * viewScale));
			});

			//Create the face flip button
			var flipFaceButton = FindViewById<Button> (Resource.Id.btnFace);
			flipFaceButton.Click += (sender, e) => {
				// After a mirror the reported translation sits on the other side of the face, so
				// the pivot is half a scaled width left of it when mirrored and right of it when
				// not; each flip is then about the face centre.
				var center = Torlalor.Droid.BitmapHelper.CurrentTranslation(constFaceTransform).X;
				if(SharedStaticMemory.CurrentComposition.IsFaceMirrored){
					constFaceTransform.PostScale (-1, 1, center-bmpFaceCrop.Width*initialFaceScale/2, 0);
				}else{
					constFaceTransform.PostScale (-1, 1, center+bmpFaceCrop.Width*initialFaceScale/2, 0);
				}
				SharedStaticMemory.CurrentComposition.IsFaceMirrored = !SharedStaticMemory.CurrentComposition.IsFaceMirrored;
				needsProcessing = true;
			};

			// A time five years ahead means no full blend is scheduled.
			DateTime renderFriendBlendAt = DateTime.UtcNow.AddYears (5);
			renderTask = new Task (() => {

				System.Threading.Thread.Sleep(1000);
				while (isActive) {
					System.Threading.Thread.Sleep (25);

					if (needsProcessing) {
						System.Threading.Thread.Sleep (5);
						// Cleared before rendering, so a touch that lands during the render is drawn
						// in the next pass.
						needsProcessing = false;
						lock (bgTransform) {
							float curScale = Torlalor.Droid.BitmapHelper.CurrentScale (bgTransform);
							// Clamps the scale to 0.3..12 about the image centre; e.g. a scale of
							// 0.2 gets PreScale(1.5) to reach 0.3. The values are copied into the
							// composition on every pass so the placement persists.
							if (curScale < 0.3f) {
								var center = GetImgCenterInView ();
								bgTransform.PreScale (0.3f / curScale, 0.3f / curScale, center.X, center.Y);
							}
							if (curScale > 12) {
								var center = GetImgCenterInView ();
								bgTransform.PreScale (12 / curScale, 12 / curScale, center.X, center.Y);
							}
							bgTransform.GetValues (transformVals);
							SharedStaticMemory.CurrentComposition.BgPositioningTransform.AndroidValues = transformVals;
							myCanvas.DrawColor (Android.Graphics.Color.White);
							myCanvas.DrawBitmap (bmpCurrentComp, bgTransform, p);
						}
						// The translucent face is drawn outside the lock, over the composition.
						myCanvas.DrawBitmap (bmpFaceCropMasked, constFaceTransform, facePaint);
						canvasV.Render ();

						// Each redraw pushes the full blend 400 ms ahead, so it runs only once the
						// gestures pause.
						renderFriendBlendAt = DateTime.UtcNow.AddMilliseconds (400);
					}

					// Rescheduling to "never" first means one pause gives one blend; the opaque
					// blend stays until the next redraw replaces it with the translucent preview.
					if (DateTime.UtcNow > renderFriendBlendAt) {
						renderFriendBlendAt = DateTime.UtcNow.AddYears (5);
						var bgCrop = getFaceBackground ();
						var blendImage = FriendBlenderCore.BlendImage (this, bgCrop, bmpFaceCrop, bmpMask);
						myCanvas.DrawColor (Android.Graphics.Color.White);
						myCanvas.DrawBitmap (bmpCurrentComp, bgTransform, p);
						myCanvas.DrawBitmap (blendImage, constFaceTransform, p);
						canvasV.Render ();
						bgCrop.Recycle ();
						blendImage.Recycle ();
					}
				}
				Console.WriteLine ("position render ENDED");
			});


			//Create Continue button
			var continueButton = FindViewById<Button> (Resource.Id.btnSmile);
			continueButton.Click += (object sender, EventArgs e) => {
				ShowLoadingScreen ();
				new Task (() => {
					needsProcessing = false;
					isActive = false;
					try {
						// Waiting for the render loop to leave, however long its blend takes, keeps
						// it from drawing the bitmaps recycled below.
						renderTask.Wait ();
					} catch {
					} // should be fine
					saveCurrentComposition ();
					RunOnUiThread (() => {	StartNewActivity (AppStates.CompositionView); });
				}).Start ();
			};

			//Create Cancel button
			var button = FindViewById<Button> (Resource.Id.btnBack);
			button.Click += (sender, e) => {
				OnBackPressed ();
			};



			updateView ();

			renderTask.Start ();
			base.OnResume ();
		}

		public override void OnBackPressed ()
		{
			// Back navigation goes ahead only while Trial.IsActive is true; otherwise the press is
			// ignored.
			if (!Trial.IsActive) {
				return;
			}
			stopAll ();
			StartNewActivity (AppStates.FaceCropView);
		}

		/// <summary>
		/// The render loop is joined before anything is recycled, so it cannot draw a recycled
		/// bitmap.
		/// </summary>
		void stopAll ()
		{
			needsProcessing = false;
			isActive = false;
			renderTask.Wait ();
			bmpCurrentComp.Recycle ();
			bmpFaceCrop.Recycle ();
			bmpFaceCropMasked.Recycle ();
			bmpMask.Recycle ();
			canvasV.Bmp.Recycle ();
			GC.Collect ();
		}

		System.Drawing.PointF GetImgCenterInView ()
		{
			// Maps the composition bounds through the inverse of bgTransform and returns their
			// centre, the pivot for scaling and rotating.
			RectF r = new RectF ();
			r.Left = 0;
			r.Top = 0;
			r.Right = bmpCurrentComp.Width;
			r.Bottom = bmpCurrentComp.Height;

			Matrix inverse = new Matrix (bgTransform);
			inverse.Invert (inverse);
			inverse.MapRect (r);
			return new System.Drawing.PointF (r.CenterX (), r.CenterY ());
		}

		void saveCurrentComposition ()
		{
			// The preview bitmaps are recycled before the full-size ones load, which limits peak
			// memory.
			SharedStaticMemory.CurrentComposition.InsertedAtLeastOneFace = true;
			SharedStaticMemory.CurrentComposition.SaveFaceCropToRecent ();

			bmpCurrentComp.Recycle ();
			bmpFaceCrop.Recycle ();
			bmpFaceCropMasked.Recycle ();
			bmpMask.Recycle ();
			canvasV.Bmp.Recycle ();
			GC.Collect ();


			// updated transformation to full size
			Android.Graphics.PointF cur = Torlalor.Droid.BitmapHelper.CurrentTranslation (bgTransform);
			bgTransform.PostTranslate (-cur.X, -cur.Y);
			bgTransform.PostTranslate (cur.X * 1 / previewScale, cur.Y * 1 / previewScale);
			cur = Torlalor.Droid.BitmapHelper.CurrentTranslation (constFaceTransform);
			constFaceTransform.PostTranslate (-cur.X, -cur.Y);
			constFaceTransform.PostTranslate (cur.X * 1 / previewScale, cur.Y * 1 / previewScale);

			// load new bitmaps
			bmpCurrentComp = Torlalor.Droid.BitmapHelper.FromFile (Composition.IMG_COMP_FINAL_URI, true, 1, Bitmap.Config.Argb8888);
			bmpFaceCrop = Torlalor.Droid.BitmapHelper.FromFile (Composition.IMG_FACE_CROP_URI);
			float dummy;
			bmpMask = Torlalor.Droid.BitmapHelper.FromFile (SharedStaticMemory.CurrentComposition.MaskBlackFileName, false, bmpFaceCrop.Width, bmpFaceCrop.Height, out dummy);

			// create face background and get blend image
			var bgCrop = getFaceBackground ();
			var blendImage = FriendBlenderCore.BlendImage (this, bgCrop, bmpFaceCrop, bmpMask);
			bmpFaceCrop.Recycle ();
			bmpMask.Recycle ();
			bgCrop.Recycle ();

			// draw currentComp over bmp
			Canvas c = new Canvas (bmpCurrentComp);
			// final applies constFaceTransform and then the inverse of bgTransform, taking
			// face-crop pixels into composition pixels, so the blend is drawn straight into
			// bmpCurrentComp.
			Matrix comp_from_face = new Matrix (bgTransform);
			comp_from_face.Invert (comp_from_face);
			Matrix final = new Matrix (constFaceTransform);
			final.SetConcat (comp_from_face, constFaceTransform);


			Paint p = new Paint ();
			p.AntiAlias = true;
			c.DrawBitmap (blendImage, final, p);
			blendImage.Recycle ();

			// The composition is notified before its final image file is overwritten.
			SharedStaticMemory.CurrentComposition.CompositionWillChange (false);
			Torlalor.Droid.BitmapHelper.SaveToFile (bmpCurrentComp, this, Composition.IMG_COMP_FINAL_URI);
			bmpCurrentComp.Recycle ();
		}

		Bitmap getFaceBackground ()
		{
			// bgTransform and then the inverse of constFaceTransform map composition pixels into
			// face-crop pixels, so ret holds the part of the composition under the face at the
			// crop's size, in Rgb565 without alpha.
			Bitmap ret = Bitmap.CreateBitmap (bmpFaceCrop.Width, bmpFaceCrop.Height, Bitmap.Config.Rgb565);
			Matrix final = new Matrix (constFaceTransform);
			final.Invert (final);
			final.SetConcat (final, bgTransform);
			Canvas c = new Canvas (ret);
			c.DrawBitmap (bmpCurrentComp, final, new Paint ());

			return ret;
		}
	}
}
