/*
 * Lets the user place a face photo under a chosen mask outline by dragging, pinching and rotating,
 * then writes the cropped face to a file. A downscaled preview is loaded, the user's placement is
 * kept in one Matrix, and a background loop redraws the preview through it into an off-screen
 * bitmap that myCanvasView posts to its surface. Touch handlers and the render loop share that
 * Matrix under its lock and talk through the needsProcessing flag. The matrix values are also
 * copied into the current composition, so a later visit restores the placement. On crop, the loop
 * is stopped, the full-size image is drawn through the same matrix rescaled from preview to full
 * size, and the next screen starts.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using Torlalor.Droid;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Views.InputMethods;
using Android.Content.PM;
using Torlalor.x;
using Console = System.Console;
using Color = Android.Graphics.Color;

namespace FriendBlender.Droid
{
	[Activity (Label = "FaceCropActivity", Theme = "@style/ThemeNewFriendBlenderApp")]
	public class FaceCropActivity : BaseActivity
	{
		/// <summary>
		/// Width-to-height ratio of the crop; 1 makes the canvas and the output square.
		/// </summary>
		static float maskAr = 1;
		/// <summary>
		/// Scale used when loading the preview; the crop step divides the translation by it to map
		/// preview pixels back to the full-size image.
		/// </summary>
		static float previewScale = 0.7f;

		ScaleGestureDetector scaleDetector;
		RotateGestureDetector rotateDetector;
		MoveGestureDetector moveDetector;
		/// <summary>
		/// needsProcessing asks the render loop for one redraw; isActive keeps the loop running
		/// until stopAll clears it.
		/// </summary>
		bool needsProcessing, isActive;
		Task renderTask;
		myCanvasView canvasV;
		Bitmap sourceBmp, faceMaskBmp;
		/// <summary>
		/// Maps the preview bitmap into canvasV.Bmp pixels; both the gesture listeners and the
		/// render loop change it, each while holding its lock.
		/// </summary>
		Matrix sourceTransform;
		Canvas myCanvas;
		Paint p;
		/// <summary>
		/// Reused nine-element buffer for reading sourceTransform before its values are stored in
		/// the composition.
		/// </summary>
		float[] transformVals;
		/// <summary>
		/// Scale that fits the preview's width to the canvas width; the render loop keeps the zoom
		/// between 0.5 and 10 times this.
		/// </summary>
		float initialFaceScale;

		protected override void OnStart ()
		{
			base.OnStart ();
		}

		public override void OnWindowAttributesChanged (WindowManagerLayoutParams @params)
		{
			base.OnWindowAttributesChanged (@params);
		}

		 /// <summary>
		 /// Builds a canvas bitmap as tall as the preview and maskAr times as wide, then sets the
		 /// starting transform. Example: an 800x600 preview with maskAr 1 gives a 600x600 canvas
		 /// and initialFaceScale 0.75, so the image becomes 600x450 and moves down (600 - 450) / 2
		 /// = 75 pixels to sit centred. A transform already stored in the composition replaces this
		 /// default; otherwise the default is stored. canvasV, myCanvas, sourceTransform and
		 /// transformVals must already exist from OnResume.
		 /// </summary>
		 void loadFaceImg ()
		{
			sourceBmp = BitmapHelper.FromFile (Composition.IMG_FACE_ORIG_URI, previewScale: previewScale);
			int canvasW = (int)(sourceBmp.Height * maskAr);
			canvasV.Bmp = Bitmap.CreateBitmap (canvasW, sourceBmp.Height, Bitmap.Config.Rgb565);
			myCanvas.SetBitmap (canvasV.Bmp);

			initialFaceScale = (float)canvasW / (float)sourceBmp.Width;
			if (initialFaceScale != 1f) {
				sourceTransform.SetScale (initialFaceScale, initialFaceScale);
				sourceTransform.PostTranslate (0f, (sourceBmp.Height - sourceBmp.Height * initialFaceScale) / 2f);
			}

			if (SharedStaticMemory.CurrentComposition.FaceCropTransform != null) {
				sourceTransform.SetValues (SharedStaticMemory.CurrentComposition.FaceCropTransform.AndroidValues);
			} else {
				SharedStaticMemory.CurrentComposition.FaceCropTransform = new AffineTransformData ();
				sourceTransform.GetValues (transformVals);
				SharedStaticMemory.CurrentComposition.FaceCropTransform.AndroidValues = transformVals;
			}
		
			needsProcessing = true;
		}

		/// <summary>
		/// Replaces the mask overlay with the composition's current mask and checks that mask in
		/// the selection grid. The position is the index in FACE_SELECTION_IMGS, the same order the
		/// grid's adapter is built from. Single throws if no key matches the current mask.
		/// </summary>
		void loadMaskImage ()
		{
			ImageView maskView = FindViewById<ImageView> (Resource.Id.maskImg);
			if (faceMaskBmp != null) {
				// The view is detached before Recycle so it never draws a recycled bitmap.
				maskView.SetImageBitmap (null);
				faceMaskBmp.Recycle ();
			}
			faceMaskBmp = BitmapHelper.FromFile (SharedStaticMemory.CurrentComposition.MaskSelectionFileName);
			maskView.SetImageBitmap (faceMaskBmp);
			GridView maskSelectionView = FindViewById<GridView> (Resource.Id.maskImgList);
			int posOfCurrentMask = Composition.FACE_SELECTION_IMGS
				.Select ((item, idx) => new { mask = item.Key, pos = idx })
				.Where (item => item.mask == SharedStaticMemory.CurrentComposition.FaceMask)
				.Select (item => item.pos)
				.Single ();
			maskSelectionView.SetItemChecked (posOfCurrentMask, true);
		}

		/// <summary>
		/// Switches between positioning mode, when a preview face is loaded, and selection mode;
		/// the crop button is enabled only in positioning mode, and the mask grid is hidden in
		/// both. The recent-faces grid appears whenever at least one recent face exists, and the
		/// tooltip is refreshed from this screen's tutorials.
		/// </summary>
		public override void updateView ()
		{
			if (sourceBmp != null) {
				// image exists i.e. movable mode
				FindViewById (Resource.Id.maskImg).Visibility = ViewStates.Visible;
				canvasV.Visibility = ViewStates.Visible;
				FindViewById<Button> (Resource.Id.cropBtn).Enabled = true;
				FindViewById<GridView> (Resource.Id.maskImgList).Visibility = ViewStates.Invisible;
				FindViewById<Button> (Resource.Id.imgOptionsBtn).Text = "Change Image";
			} else {
				// image doesn't exist i.e. image selection mode
				FindViewById (Resource.Id.maskImg).Visibility = ViewStates.Invisible;
				canvasV.Visibility = ViewStates.Invisible;
				FindViewById<Button> (Resource.Id.cropBtn).Enabled = false;
				FindViewById<GridView> (Resource.Id.maskImgList).Visibility = ViewStates.Invisible;
				FindViewById<Button> (Resource.Id.imgOptionsBtn).Text = "Select Image";
			}
			FindViewById<GridView> (Resource.Id.recentFaces).Visibility = Composition.GetRecentFaces ().Count > 0 ? ViewStates.Visible : ViewStates.Invisible;

			var tooltipView = FindViewById<RelativeLayout> (Resource.Id.tooltipViewFaceCrop);
			var tooltipBtnNext = FindViewById<Button> (Resource.Id.tooltipNextBtn);
			var tooltipBtnClose = FindViewById<Button> (Resource.Id.tooltipCloseBtn);
			var tooltipText = FindViewById<EditText> (Resource.Id.tooltipText);
			BaseActivity.UpdateTooltipVisibility (tooltipView, tooltipText, tooltipBtnNext, tooltipBtnClose, AvailableTutorials, this.BaseContext, this.WindowManager.DefaultDisplay);
		}

		/// <summary>
		/// Resources are freed here except while picking an image, because OnResume then skips its
		/// rebuild and reuses the existing render loop and bitmaps.
		/// </summary>
		protected override void OnSaveInstanceState (Bundle outState)
		{
			if (!isImagePicking)
			{
				stopAll();
			}
			base.OnSaveInstanceState (outState);
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Tutorials this screen can show; passed to UpdateTooltipVisibility in updateView.
			AvailableTutorials = new List<Torlalor.Tutorials.Tutorial> ()
			{
				SharedStaticMemory.TutorialCropScreenCropFace, 
				SharedStaticMemory.TutorialCropScreenEmpty,
				SharedStaticMemory.TutorialCropScreenEmptyWithRecentFaces
			};
		}

		/// <summary>
		/// Builds the whole screen unless returning from image picking, in which case the existing
		/// views, handlers and render task are kept. In both cases the view is refreshed and the
		/// render task started if it has never run.
		/// </summary>
		protected override void OnResume ()
		{
			if (!isImagePicking) {
				SetContentView (Resource.Layout.FaceCrop);
				isImagePicking = false;

				// prepare load/processing
				canvasV = new myCanvasView (this);
				transformVals = new float[9];
				myCanvas = new Canvas ();
				sourceTransform = new Matrix ();
				p = new Paint ();
				p.AntiAlias = true;

				// resize canvas, leave space for border
				var d = new DisplayMetrics ();
				WindowManager.DefaultDisplay.GetMetrics (d);
				// Passes twice the toolbar height in pixels, less 2, as the room SizeThatFits must
				// leave around the canvas.
				Android.Graphics.Point size = SizeThatFits (maskAr, TOOLBAR_HEIGHT * d.Density * 2 - 2);
				RelativeLayout.LayoutParams maskLayoutParams = new RelativeLayout.LayoutParams (size.X, size.Y); // Width, height
				maskLayoutParams.AddRule (LayoutRules.CenterInParent);
				canvasV.LayoutParameters = maskLayoutParams;
				canvasV.Visibility = ViewStates.Gone;

				// create & position canvas
				FindViewById<RelativeLayout> (Resource.Id.faceCropLayout).AddView (canvasV);

				// mask view & styling
				ImageView maskView = FindViewById<ImageView> (Resource.Id.maskImg);
				maskView.SetScaleType (ImageView.ScaleType.FitCenter);
				maskView.BringToFront ();
				// The mask shares the canvas's layout so the overlay lies exactly over the face.
				maskView.LayoutParameters = canvasV.LayoutParameters;
				maskView.Visibility = ViewStates.Invisible;

				// load image and update screen
				needsProcessing = false;
				// Must be true before the render task starts, or its loop ends at once.
				isActive = true;

				// transform from user input

				canvasV.Touch += ((object sender, View.TouchEventArgs e) => {
					if (canvasV.Bmp != null) {
						// Each detector gets its own copy of the event via Obtain, so one
						// detector's handling cannot alter what the next sees. The listeners change
						// sourceTransform under its lock, which the render thread takes while it
						// clamps and draws it.
						lock (sourceTransform) {
							// Move runs on every touch, rotation only with exactly two pointers,
							// and scale last.
							moveDetector.OnTouchEvent (MotionEvent.Obtain (e.Event));
							if (e.Event.PointerCount == 2)
								rotateDetector.OnTouchEvent (MotionEvent.Obtain (e.Event));
							scaleDetector.OnTouchEvent (MotionEvent.Obtain (e.Event));
						}
						needsProcessing = true;
					}
				});
				// scale & translate
				var sl = new ScaleListener ();
				scaleDetector = new ScaleGestureDetector (this, sl);
				sl.ScaleChanged += delegate(float newScale) {
					var snapPoint = GetImgCenterInView ();
					sourceTransform.PreScale (newScale, newScale, snapPoint.X, snapPoint.Y);
				};
				// rotate
				var rl = new RotateGestureDetector.RotateListener ();
				rotateDetector = new RotateGestureDetector (this, rl);
				rl.RotationChanged += delegate(float newRotationDelta) {
					var snapPoint = GetImgCenterInView ();
					sourceTransform.PreRotate (-newRotationDelta, snapPoint.X, snapPoint.Y);
				};
				var ml = new MoveGestureDetector.MoveListener ();
				moveDetector = new MoveGestureDetector (this, ml);
				// Drag deltas arrive in view pixels; dividing by ViewScale turns them into
				// canvas-bitmap pixels, since myCanvasView draws that bitmap scaled by ViewScale.
				// Example: a 30-pixel drag at view scale 1.5 moves the image 20 canvas pixels.
				ml.FocusChanged += delegate(global::Android.Graphics.PointF newFocusDelta) {
					sourceTransform.PostTranslate (newFocusDelta.X / canvasV.ViewScale.Width, newFocusDelta.Y / canvasV.ViewScale.Height);
				};

				// Polls every 25 ms; on a redraw request it clamps the zoom, stores the matrix in
				// the composition, redraws the preview into canvasV.Bmp and posts it. Ends when
				// stopAll clears isActive.
				renderTask = new Task (() => {
					Thread.Sleep (1000); // wait a bit in order to let android calculate the layout changes

					while (isActive) {
						Thread.Sleep (25);
						if (needsProcessing) {
							Thread.Sleep (5);
							// Cleared before rendering, so a touch that lands during the render is
							// drawn in the next pass.
							needsProcessing = false;

							lock (sourceTransform) {
								// limit to a maximum size
								var currentScale = BitmapHelper.CurrentScale (sourceTransform);
								// Example: with initialFaceScale 0.75 the floor is 0.375; a
								// current scale of 0.3 gets PreScale by 0.375 / 0.3 = 1.25,
								// landing exactly on the floor.
								if (currentScale < 0.5f * initialFaceScale) {
									var snapPoint = GetImgCenterInView ();
									sourceTransform.PreScale (0.5f * initialFaceScale / currentScale, 0.5f * initialFaceScale / currentScale, snapPoint.X, snapPoint.Y);
								}
								// The ceiling of 10 times initialFaceScale is applied the same
								// way; only one of the two checks can match.
								if (currentScale > 10f * initialFaceScale) {
									var snapPoint = GetImgCenterInView ();
									sourceTransform.PreScale (10f * initialFaceScale / currentScale, 10f * initialFaceScale / currentScale, snapPoint.X, snapPoint.Y);
								}
								// store matrix in composition
								sourceTransform.GetValues (transformVals);
								SharedStaticMemory.CurrentComposition.FaceCropTransform.AndroidValues = transformVals;

								// render
								myCanvas.DrawColor (Color.White);
								myCanvas.DrawBitmap (sourceBmp, sourceTransform, p);
							}
							// Posting to the surface runs outside the lock, so touch handling is
							// not held up while it draws.
							canvasV.Render ();
						}
					}
					Console.WriteLine ("facecrop render ENDED");
				});
				Button btnNext = FindViewById<Button> (Resource.Id.cropBtn);
				// On a background task, stops the loop and frees the preview bitmaps, reloads the
				// full-size face and draws it through the adjusted transform into a maskAr-shaped
				// output. finalScale starts as the inverse of the preview zoom and is raised until
				// the smaller side reaches 512, or, when the second check matches, lowered so the
				// larger side equals MaxImageSize. Example: height 400 at zoom 2 gives finalScale
				// 0.5 and a 200-pixel side, so it is multiplied by 512 / 200 = 2.56 to 1.28, and
				// 400 * 1.28 = 512.
				btnNext.Click += ((object sender, EventArgs e) => {
					ShowLoadingScreen ();
					new Task (() => {
						stopAll ();
						Bitmap finalSourceBmp = BitmapHelper.FromFile (Composition.IMG_FACE_ORIG_URI);
						float finalScale = 1 / BitmapHelper.CurrentScale (sourceTransform);
						if (finalSourceBmp.Height * maskAr * finalScale < 512 && finalSourceBmp.Height * finalScale < 512)
							finalScale *= 512f / Math.Min (finalSourceBmp.Height * maskAr * finalScale, finalSourceBmp.Height * finalScale);
						else if (finalSourceBmp.Height * maskAr * MaxImageSize > 512f && finalSourceBmp.Height * finalScale > MaxImageSize)
							finalScale *= MaxImageSize / Math.Max (finalSourceBmp.Height * maskAr * finalScale, finalSourceBmp.Height * finalScale);
						Bitmap finalBmp = Bitmap.CreateBitmap ((int)(finalSourceBmp.Height * maskAr * finalScale), (int)(finalSourceBmp.Height * finalScale), Bitmap.Config.Rgb565);
						Console.WriteLine ("face crop size: " + finalBmp.Width);

						// need to shift transform, since we're changing to full-scale preview
						var t = BitmapHelper.CurrentTranslation (sourceTransform);
						sourceTransform.PostTranslate (-t.X, -t.Y);
						sourceTransform.PostTranslate (t.X * 1 / previewScale, t.Y * 1 / previewScale);
						sourceTransform.PostScale (finalScale, finalScale);
						Canvas c = new Canvas (finalBmp);
						c.DrawBitmap (finalSourceBmp, sourceTransform, p);
						finalSourceBmp.Recycle ();
						// Save the image
						BitmapHelper.SaveToFile (finalBmp, this, Composition.IMG_FACE_CROP_URI);
						finalBmp.Dispose ();
						
						// The screen change must run on the UI thread, as this work runs on a
						// background task.
						RunOnUiThread (() => {
							StartNewActivity (AppStates.PositionView);
						});
					}).Start ();
				});
				Button btnBack = FindViewById<Button> (Resource.Id.cropBackBtn);
				btnBack.Click += ((object sender, EventArgs e) => {
					OnBackPressed ();
				});
				var btnImgOptions = FindViewById<Button> (Resource.Id.imgOptionsBtn);
				// Offers camera, library, or reuse of the background image as the face; the last
				// copies the background file over the face file and reloads at once, the others
				// come back through OnActivityResult.
				var insertFaceMenu = new PopupMenu (this, btnImgOptions);
				insertFaceMenu.Inflate (Resource.Menu.insertfacepopupmenu);
				btnImgOptions.Click += ((object sender, EventArgs e) => insertFaceMenu.Show ());
				insertFaceMenu.MenuItemClick += ((object sender, PopupMenu.MenuItemClickEventArgs e) => {
					if (e.Item.ItemId == Resource.Id.popupCamera) {
						startCamCapture ();
					} else if (e.Item.ItemId == Resource.Id.popupFromLibrary) {
						startImagePicker ();
					} else if (e.Item.ItemId == Resource.Id.popupTakeFromBg) {
						System.IO.File.Copy (Composition.IMG_BG_ORIG_URI, Composition.IMG_FACE_ORIG_URI, true);
						afterActivityResult ();
					}
				});
				// init from camera?
				if (System.IO.File.Exists (Composition.IMG_FACE_ORIG_URI)) {
					loadFaceImg ();
				}
				// Cleared on each rebuild; here only a tap in the recent-faces grid sets it.
				SharedStaticMemory.CurrentComposition.RecentFaceUri = null;
				var thumbList = FindViewById<GridView> (Resource.Id.recentFaces);
				thumbList.ChoiceMode = ChoiceMode.None;
				thumbList.Adapter = new ImageAdapter (this, Composition.GetRecentFaces ().ToArray (), (int)(100f * d.Density));
				// A recent face skips cropping: its mask id is read from the file name, e.g. a
				// name containing "mask3." selects mask 3, and the file is copied straight to the
				// crop output before moving on. int.Parse throws if the name has no such part.
				thumbList.ItemClick += ((object sender, AdapterView.ItemClickEventArgs e) => {
					SharedStaticMemory.CurrentComposition.RecentFaceUri = (sender as GridView).GetItemAtPosition (e.Position).ToString ();
					var m = System.Text.RegularExpressions.Regex.Match (SharedStaticMemory.CurrentComposition.RecentFaceUri, @"mask(?<faceMaskId>\d+)\.");
					SharedStaticMemory.CurrentComposition.FaceMask = (FaceMasks)int.Parse (m.Groups ["faceMaskId"].Value);
					stopAll ();
					System.IO.File.Copy (SharedStaticMemory.CurrentComposition.RecentFaceUri, Composition.IMG_FACE_CROP_URI, true);
					StartNewActivity (AppStates.PositionView);
				});
				// selection imgs
				var selectionImgs = FindViewById<GridView> (Resource.Id.maskImgList);
				selectionImgs.ChoiceMode = ChoiceMode.Single;
				selectionImgs.Adapter = new ImageAdapter (this, Composition.FACE_SELECTION_IMGS.Values.ToArray (), (int)(100f * d.Density));
				// Maps the tapped thumbnail path back to its mask key; Single needs exactly one
				// key with that path.
				selectionImgs.ItemClick += ((object sender, AdapterView.ItemClickEventArgs e) => {
					var maskImgUri = (sender as GridView).GetItemAtPosition (e.Position).ToString ();
					SharedStaticMemory.CurrentComposition.FaceMask = Composition.FACE_SELECTION_IMGS
						.Where (item => item.Value == maskImgUri)
						.Single ().Key;
					this.loadMaskImage ();
				});
				this.loadMaskImage ();
			} // if (!isImgPicking)
			// Cleared on every resume, so the next state save frees resources again.
			isImagePicking = false;
			updateView ();
			// A return from picking without a rebuild finds the render loop still running; Task.Start
			// would throw on it.
			if (renderTask.Status == TaskStatus.Created)
				renderTask.Start ();
			base.OnResume ();
		}

		/// <summary>
		/// Ends the render loop, waits up to 500 ms for it (ignoring any exception), then recycles
		/// the preview, canvas and mask bitmaps. needsProcessing is cleared first so no further
		/// redraw starts. Nothing may draw these bitmaps afterwards; a full OnResume rebuild
		/// creates new ones.
		/// </summary>
		void stopAll ()
		{
			Console.WriteLine ("stopping face crop");
			needsProcessing = false;
			isActive = false;
			try {
				renderTask.Wait (500);
			} catch {
			}
			if (sourceBmp != null) {
				sourceBmp.Recycle ();
			}
			if (canvasV != null && canvasV.Bmp != null) {
				canvasV.Bmp.Recycle ();
			}
			if (faceMaskBmp != null) {
				faceMaskBmp.Recycle ();
			}
			GC.Collect ();
		}

		/// <summary>
		/// Goes back to the composition screen, but does nothing while Trial.IsActive is false.
		/// </summary>
		public override void OnBackPressed ()
		{
			if (!Trial.IsActive)
				return;
			stopAll ();
			StartNewActivity (AppStates.CompositionView);
		}

		/// <summary>
		/// Only a successful result is passed to imgPickingComplete with the face file path,
		/// followed by a reload.
		/// </summary>
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			if (resultCode == Result.Ok) {
				imgPickingComplete (requestCode, data, Composition.IMG_FACE_ORIG_URI);
				afterActivityResult ();
			}
		}

		/// <summary>
		/// Clearing the stored transform makes loadFaceImg build and store a default one for the
		/// new image. Errors are caught and logged, covering the case where the activity is gone
		/// after a camera capture.
		/// </summary>
		void afterActivityResult ()
		{
			// object from before is no longer selected
			SharedStaticMemory.CurrentComposition.FaceCropTransform = null;
			// if cam, we're still on this activity
			try{
				loadFaceImg ();
				updateView ();
			} catch{
				Console.WriteLine ("activity gone after cam capture");
			}
		}

		/// <summary>
		/// Returns the centre of the source bitmap's bounds mapped through the inverse of
		/// sourceTransform; the gesture listeners and the zoom clamp use it as their pivot. A copy
		/// is inverted so sourceTransform stays unchanged.
		/// </summary>
		System.Drawing.PointF GetImgCenterInView ()
		{
			// needed snapping point, due to scaling/translating/rotating
			RectF r = new RectF ();
			r.Left = 0;
			r.Top = 0;
			r.Right = sourceBmp.Width;
			r.Bottom = sourceBmp.Height;
			Matrix m = new Matrix (sourceTransform);
			m.Invert (m);
			m.MapRect (r);
			return new System.Drawing.PointF (r.CenterX (), r.CenterY ());
		}
	}

	/// <summary>
	/// Equals UITableViewController.
	/// </summary>
	public class ImageAdapter : BaseAdapter
	{
		/// <summary>
		/// Serves image file paths as grid items, each shown as a square thumbnail imgSize pixels
		/// wide; GetItem returns the path, which click handlers read back with ToString.
		/// </summary>
		Context context;
		string[] imgURIs;
		int imgSize;

		public ImageAdapter (Context c, string[] imgUris, int imgSizePx = 100)
		{
			context = c;
			imgURIs = imgUris;
			this.imgSize = imgSizePx;
		}

		public override int Count {
			get { return imgURIs.Length; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			return imgURIs [position];
		}

		/// <summary>
		/// Every item reports id 0; the handlers work from positions and paths instead.
		/// </summary>
		public override long GetItemId (int position)
		{
			return 0;
		}

		// create a new ImageView for each item referenced by the Adapter
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ImageViewCheckable imageView;
			// A recycled view keeps its size, scale type and padding, so only its bitmap is
			// replaced.
			if (convertView == null) {  // if it's not recycled, initialize some attributes
				imageView = new ImageViewCheckable (context);
				imageView.LayoutParameters = new AbsListView.LayoutParams (imgSize, imgSize);
				imageView.SetScaleType (ImageView.ScaleType.CenterCrop);
				imageView.SetPadding (2, 2, 2, 2);
			} else {
				imageView = (ImageViewCheckable)convertView;
			}
			float currentScale;
			using (var bmpgrid = BitmapHelper.FromFile (imgURIs [position], false, imgSize, imgSize, out currentScale))
				imageView.SetImageBitmap (bmpgrid);
		
			return imageView;
		}
	}

	/// <summary>
	/// Lets a single-choice grid show its selected item: setting Checked paints the face_border
	/// colour behind the image, visible in the 2-pixel padding, and clearing it paints transparent.
	/// </summary>
	public class ImageViewCheckable : ImageView, ICheckable
	{
		private bool isChecked;

		public ImageViewCheckable (Android.Content.Context ctx) : base(ctx)
		{
			isChecked = false;
		}

		public void Toggle ()
		{
			isChecked = !isChecked;
		}

		public bool Checked {
			get {
				return isChecked;
			}
			set {
				isChecked = value;
				this.SetBackgroundColor (isChecked ? this.Resources.GetColor (Resource.Color.face_border) : Color.Transparent);
			}
		}
	}

	/// <summary>
	/// Shows a bitmap on a SurfaceView, scaled to fit the view and drawn from its top-left corner;
	/// Render is called from the render thread.
	/// </summary>
	public class myCanvasView : SurfaceView
	{
		Paint p;
		Matrix m;
		SizeF _scale;
		global::Android.Views.ISurfaceHolder surfaceH;
		Bitmap bmp;

		public myCanvasView (Android.Content.Context ctx) : base(ctx)
		{
			surfaceH = this.Holder;
			p = new Paint ();
			p.AntiAlias = true;
			m = new Matrix ();
			_scale = new SizeF (1f, 1f);
		}

		public void Render ()
		{
			// Drawing is skipped until the surface has been created.
			if (surfaceH.Surface.IsValid) {
				var c = surfaceH.LockCanvas ();
				c.DrawColor (Color.White);
				c.DrawBitmap (Bmp, m, p);
				surfaceH.UnlockCanvasAndPost (c);
			}
		}

		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
			base.OnLayout (changed, left, top, right, bottom);

			// scale to fit in center
			if (changed && Bmp != null) {
				// Fits the height first, then the width if the result is too wide. Example: a
				// 600x600 bitmap in a 900x1200 view gets scale 2 from the height, but 1200 exceeds
				// 900, so the scale becomes 1.5; ViewScale reports this value to the move
				// listener.
				float scale = (float)(bottom - top) / (float)Bmp.Height;
				if (Bmp.Width * scale > right - left)
					scale = (float)(right - left) / (float)Bmp.Width;
				m.SetScale (scale, scale);
				_scale = new SizeF (scale, scale);
			}
		}

		public SizeF ViewScale {
			get { return _scale; }
		}

		public Bitmap Bmp {
			get {
				return bmp;
			}
			set {
				bmp = value;
				// Setting a bitmap recomputes the fit at once from the current bounds; passing
				// true forces it even if layout already ran.
				OnLayout (true, this.Left, this.Top, this.Right, this.Bottom);
			}
		}
	}
}
