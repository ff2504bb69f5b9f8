/*
 * Drives the main, face-crop and face-position screens through DeviceHost taps, drags and picks,
 * as a user would. Results are checked in the composition files on disk, the SharedStaticMemory
 * statics, toasts, sent intents and analytics hits. Start resets the shared statics and launches
 * the app, so each test begins from an empty composition with tutorials on. Helpers chain the
 * usual flows: NewFromGallery, then CropFromBackground or InsertFace. Because every test touches
 * the same statics and device folders, the class sits in one xUnit collection, which keeps its
 * tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using FriendBlender;
using FriendBlender.Droid;
using Newtonsoft.Json;
using SkiaSharp;
using Torlalor.Droid;
using Xunit;
using Store = com.google.analytics.tracking.android.AnalyticsStore;

namespace Project.Tests
{
	/// <summary>The three screens driven through DeviceHost on the test device, as a user would; they share the app's statics.</summary>
	[Collection ("App state")]
	public class ScreenTests
	{
		// A pattern with fine detail, so a moved or mirrored face differs from the background even after blending.
		static readonly Func<int, int, SKColor> pattern = (x, y) => (x / 7 + y / 11) % 2 == 0 ? new SKColor (230, (byte)(y / 2), 40) : new SKColor (30, 60, (byte)(x / 2));
		/// <summary>
		/// Orientation 1 means stored upright, so the background is a JPEG that needs no turning.
		/// </summary>
		static readonly string background = GraphicsTests.Image (400, 300, pattern, 1);
		/// <summary>
		/// The device exports its external storage folder through this environment variable.
		/// </summary>
		static string Sdcard => System.Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE");

		/// <summary>The app launched on the booted device with no composition and tutorials on, none shown yet.</summary>
		static DeviceHost Start ()
		{
			// Clearing these statics first matters because a previous test may have left a
			// composition or hidden tutorials behind.
			SharedStaticMemory.CurrentComposition = null;
			SharedStaticMemory.TutorialMainScreenExport.IsHidden = false;
			SharedStaticMemory.Cfg.TutorialsVisible = true;
			// A new host on the same root keeps the files from earlier tests but starts a fresh
			// launch.
			var host = new DeviceHost (TestDevice.Root);
			host.Launch (typeof (MainActivity).Assembly);
			return host;
		}

		static void NewFromGallery (DeviceHost host, string file = null)
		{
			host.Tap ("newCompBtn");
			host.TapMenuItem ("galleryOption");
			// The gallery app must be in front before Pick can hand it a file. With no file given,
			// the shared background is picked.
			Assert.Equal ("gallery", host.OtherApp);
			host.Pick (file ?? background);
		}

		static void Await<T> (DeviceHost host) where T : Activity
		{
			// This waits up to 30 seconds for the activity type. On failure the message names the
			// activity still shown.
			Assert.True (host.WaitFor (() => host.Activity is T, 30000), "still on " + host.Activity);
		}

		/// <summary>Crop screen: the face taken from the background, its tutorial tapped away, the gesture (if any), Done;
		/// on to the position screen, its tutorial tapped away.</summary>
		static void CropFromBackground (DeviceHost host, Action gesture = null)
		{
			// The crop screen's source is the background itself. Tapping tooltipNextBtn dismisses
			// the crop tutorial, which must then be hidden before any gesture runs.
			host.Tap ("addFaceBtnOpen");
			Await<FaceCropActivity> (host);
			host.Tap ("imgOptionsBtn");
			host.TapMenuItem ("popupTakeFromBg");
			host.Tap ("tooltipNextBtn");
			Assert.False (Shown (host, "tooltipViewFaceCrop"));
			gesture?.Invoke ();
			host.Tap ("cropBtn");
			Await<FacePositionActivity> (host);
			// btLeft closes the position screen's tutorial, whose view is checked as hidden.
			host.Tap ("btLeft");
			Assert.False (Shown (host, "MyView"));
		}

		/// <summary>Crop screen: the face moved, Done; position screen: moved, mirrored, Done.</summary>
		static void InsertFace (DeviceHost host)
		{
			// The drag from (640, 400) to (700, 430) moves the face on the crop screen before
			// Done. The next drag moves it again on the position screen.
			CropFromBackground (host, () => host.Drag (640, 400, 700, 430));
			host.Drag (640, 400, 560, 380);
			host.Tap ("btnFace");
			host.Tap ("btnSmile");
			// The last tap must bring the main screen back within Await's 30 seconds.
			Await<MainActivity> (host);
		}

		static string Text (DeviceHost host, string id) => ((Android.Widget.TextView)host.Find (id)).Text;
		static bool Shown (DeviceHost host, string id) => host.Find (id).IsShown;
		static bool Enabled (DeviceHost host, string id) => host.Find (id).Enabled;

		/// <summary>
		/// Sent and still-queued hits are both counted, so a hit is seen whether or not it has been
		/// dispatched. Only hits for the one tracking ID whose given field equals the value are
		/// kept.
		/// </summary>
		static List<IDictionary<string, string>> Hits (string field, string value)
			=> Store.sent ().Concat (Store.queued ()).Where (h => h ["trackingId"] == "UA-00000000-0" && h.TryGetValue (field, out var v) && v == value).ToList ();

		/// <summary>Mean difference of the colour channels of two images of one size, over a rectangle.</summary>
		static double Difference (Bitmap a, Bitmap b, int left, int top, int right, int bottom)
		{
			double sum = 0;
			// Every second pixel in each direction is sampled. For a 30x30 rectangle that is 15 *
			// 15 = 225 samples.
			for (int y = top; y < bottom; y += 2)
				for (int x = left; x < right; x += 2) {
					Color p = new Color (a.GetPixel (x, y)), q = new Color (b.GetPixel (x, y));
					sum += Math.Abs (p.R - q.R) + Math.Abs (p.G - q.G) + Math.Abs (p.B - q.B);
				}
			// The sum covers three channels per sample, so it is divided by 3 and by the sample
			// count, giving a mean channel difference from 0 to 255.
			return sum / 3 / ((right - left) / 2 * ((bottom - top) / 2));
		}

		static void ClearRecentFaces ()
		{
			// Deleting every recent face lets the tests below expect exactly the faces they
			// create.
			foreach (var file in Composition.GetRecentFaces ())
				File.Delete (file);
		}

		[Fact]
		public void Start_ShowsTheEmptyCompositionTutorial_WithTheEditButtonsDisabled_AndTracksTheView ()
		{
			// The view hits before launch are taken as a baseline, because hits from earlier tests
			// stay in the store.
			int views = Hits ("description", "FriendBlender.Droid.MainActivity").Count;
			var host = Start ();

			Assert.IsType<MainActivity> (host.Activity);
			Assert.True (Shown (host, "tooltipHolder"));
			Assert.Contains ("Tap the Select New Image button", Text (host, "tooltipTxt"));
			Assert.Equal ("Select New Image", Text (host, "newCompBtn"));
			// With no composition yet, the undo, redo, add-face and export buttons are all
			// disabled.
			Assert.All (new [] { "btnUndoAction", "btnRedoAction", "addFaceBtnOpen", "exportButton" }, id => Assert.False (Enabled (host, id)));
			Assert.True (Shown (host, "trialOverlay") && Shown (host, "buyNowButton"));
			Assert.Equal (views + 1, Hits ("description", "FriendBlender.Droid.MainActivity").Count);

			// The custom dimension set on resume goes with the next hit: the view when the app starts again.
			host.Back ();
			// Back on the only screen closes the app, leaving no activity.
			Assert.Null (host.Activity);
			host.Launch (typeof (MainActivity).Assembly);
			var view = Hits ("description", "FriendBlender.Droid.MainActivity").Last ();
			Assert.Equal (("appview", "Trial"), (view ["hitType"], view ["customDimension1"]));
		}

		[Fact]
		public void NewComposition_FromTheGallery_AndFromTheCameraWithAnExifRotatedPhotoTurnedUpright ()
		{
			var host = Start ();
			NewFromGallery (host);
			Assert.NotNull (SharedStaticMemory.CurrentComposition);
			using (var picked = BitmapHelper.FromFile (background))
			using (var final = BitmapHelper.FromFile (Composition.IMG_COMP_FINAL_URI)) {
				Assert.Equal ((400, 300), (final.Width, final.Height));
				// The shown composition must match the picked image to within a mean of 8 per
				// channel.
				Assert.True (Difference (picked, final, 0, 0, 400, 300) < 8);
			}
			// Straight after a new composition, the final image file is byte for byte the original
			// background.
			Assert.Equal (File.ReadAllBytes (Composition.IMG_COMP_FINAL_URI), File.ReadAllBytes (Composition.IMG_BG_ORIG_URI));
			Assert.True (Enabled (host, "addFaceBtnOpen") && !Enabled (host, "exportButton") && !Enabled (host, "btnUndoAction"));
			Assert.Contains ("Insert Face", Text (host, "tooltipTxt"));

			// Orientation 6: the camera held upright, so the photo's left edge is the top of the scene.
			var photo = GraphicsTests.Image (300, 200, (x, y) => x < 150 ? SKColors.Red : SKColors.Blue, 6);
			host.Tap ("newCompBtn");
			host.TapMenuItem ("camOption");
			Assert.Equal ("camera", host.OtherApp);
			host.Pick (photo);
			// Exactly one camera picture named myPhoto_*.jpg must be in the pictures folder.
			Assert.Single (Directory.GetFiles (System.IO.Path.Combine (Sdcard, "Pictures/Friend Blender"), "myPhoto_*.jpg"));
			using (var final = BitmapHelper.FromFile (Composition.IMG_COMP_FINAL_URI)) {
				// Upright, the 300x200 photo becomes 200x300. Stored (x, y) maps to (199 - y, x),
				// so the red half with x < 150 ends up in the top half: (100, 20) is red and (100,
				// 280) is blue.
				Assert.Equal ((200, 300), (final.Width, final.Height));
				Assert.True (new Color (final.GetPixel (100, 20)).R > 200 && new Color (final.GetPixel (100, 280)).B > 200);
			}

			// The process killed while the camera is in front: the photo's file comes back from the saved state.
			host.Tap ("newCompBtn");
			host.TapMenuItem ("camOption");
			host.KillApp ();
			// With the static cleared, only the saved instance state can name the photo file. The
			// 120x80 result proves that this photo was the one used.
			BaseActivity.CAM_PICTURE_FILE = null;
			host.Pick (GraphicsTests.Image (120, 80, (x, y) => SKColors.Green, 1));
			using (var final = BitmapHelper.FromFile (Composition.IMG_COMP_FINAL_URI))
				Assert.Equal ((120, 80), (final.Width, final.Height));
		}

		[Fact]
		public void Tutorials_TurnOffAndOnFromTheMenu_SavingTheConfig ()
		{
			var host = Start ();
			var config = System.IO.Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), "Friend Blender/config.json");
			// Start turns tutorials on, so the first toggle turns them off and the second turns
			// them back on. Each toggle must toast, change the tooltip's visibility and rewrite
			// config.json.
			foreach (var on in new [] { false, true }) {
				host.Tap ("newCompBtn");
				host.TapMenuItem ("tutorialToggle");
				Assert.Equal ("Tutorials " + (on ? "ON" : "OFF"), host.Toasts.Last ());
				Assert.Equal (on, Shown (host, "tooltipHolder"));
				Assert.Equal (on, JsonConvert.DeserializeObject<FriendBlenderConfig> (File.ReadAllText (config)).TutorialsVisible);
			}
		}

		[Fact]
		public void InsertingAFace_CropThenPosition_ChangesTheCompositionWhereTheFaceWent_AndKeepsARecentFace ()
		{
			ClearRecentFaces ();
			var host = Start ();
			NewFromGallery (host);
			InsertFace (host);

			// After one insertion, export and undo are enabled, and redo is not, as nothing has
			// been undone.
			Assert.True (Enabled (host, "exportButton") && Enabled (host, "btnUndoAction") && !Enabled (host, "btnRedoAction"));
			Assert.Contains ("Save", Text (host, "tooltipTxt"));
			using (var bg = BitmapHelper.FromFile (Composition.IMG_BG_ORIG_URI))
			using (var final = BitmapHelper.FromFile (Composition.IMG_COMP_FINAL_URI)) {
				// The face is placed in the middle at 85% of the height; the corners keep the background.
				Assert.True (Difference (bg, final, 170, 120, 230, 180) > 30);
				Assert.True (Difference (bg, final, 0, 0, 30, 30) < 8);
			}
			// Exactly one recent face is kept. Its name ends with the mask suffix, and its bytes
			// equal the face crop.
			var recent = Assert.Single (Composition.GetRecentFaces ());
			Assert.EndsWith ("_mask1.jpg", recent);
			Assert.Equal (File.ReadAllBytes (Composition.IMG_FACE_CROP_URI), File.ReadAllBytes (recent));
		}

		[Fact]
		public void ARecentFace_PickedOnTheCropScreen_GoesStraightToPositioning_WithTheMaskFromItsFileName ()
		{
			ClearRecentFaces ();
			// The recent-face name is built from the ticks and the mask number. Only this name
			// carries the mask into the next screen.
			var face = string.Format (Composition.RECENT_FACE_CROPS_BASE_URI, DateTime.UtcNow.Ticks, (int)FaceMasks.Default);
			File.Copy (GraphicsTests.Image (120, 120, pattern, 1), face);
			var host = Start ();
			NewFromGallery (host);
			host.Tap ("addFaceBtnOpen");
			Await<FaceCropActivity> (host);
			Assert.True (Shown (host, "recentFaces"));
			Assert.Contains ("recent faces toolbar", Text (host, "tooltipText"));
			// Setting the mask to 0 first proves that the Default asserted below was read back
			// from the file name.
			SharedStaticMemory.CurrentComposition.FaceMask = 0;

			host.TapItem ("recentFaces", 0);
			Await<FacePositionActivity> (host);
			Assert.Equal (FaceMasks.Default, SharedStaticMemory.CurrentComposition.FaceMask);
			Assert.Equal (face, SharedStaticMemory.CurrentComposition.RecentFaceUri);
			Assert.Equal (File.ReadAllBytes (face), File.ReadAllBytes (Composition.IMG_FACE_CROP_URI));
			// The face is cleared again so later tests start without it.
			ClearRecentFaces ();
		}

		[Fact]
		public void UndoAndRedo_RestoreTheImages ()
		{
			var host = Start ();
			NewFromGallery (host);
			var before = File.ReadAllBytes (Composition.IMG_COMP_FINAL_URI);
			InsertFace (host);
			var after = File.ReadAllBytes (Composition.IMG_COMP_FINAL_URI);

			// Undo must restore the exact bytes from before the insertion and disable itself. Redo
			// must then restore the inserted result and switch the enabled buttons back.
			host.Tap ("btnUndoAction");
			Assert.Equal (before, File.ReadAllBytes (Composition.IMG_COMP_FINAL_URI));
			Assert.True (!Enabled (host, "btnUndoAction") && Enabled (host, "btnRedoAction"));
			host.Tap ("btnRedoAction");
			Assert.Equal (after, File.ReadAllBytes (Composition.IMG_COMP_FINAL_URI));
			Assert.True (Enabled (host, "btnUndoAction") && !Enabled (host, "btnRedoAction"));
		}

		[Fact]
		public void Export_ToTheGallery_AndByMail ()
		{
			var host = Start ();
			NewFromGallery (host);
			InsertFace (host);
			var gallery = System.IO.Path.Combine (Sdcard, "Pictures/Friend Blender");
			// The folder may be missing on a fresh device, so its count starts at 0. The export
			// must add exactly one file.
			int saved = Directory.Exists (gallery) ? Directory.GetFiles (gallery).Length : 0;

			host.Tap ("exportButton");
			host.TapMenuItem ("exportGalleryOption");
			Assert.Equal ("Image saved to gallery!", host.Toasts.Last ());
			Assert.Equal (saved + 1, Directory.GetFiles (gallery).Length);

			host.Tap ("exportButton");
			host.TapMenuItem ("exportEmailOption");
			Assert.Equal ("mail", host.OtherApp);
			// The mail intent carries a send action, a subject and a text, and a stream Uri
			// pointing at a JPEG in the external storage root.
			var mail = host.SentIntents.Last ();
			Assert.Equal ((Intent.ActionSend, "Face Swap with Friend Blender"), (mail.Action, mail.GetStringExtra (Intent.ExtraSubject)));
			Assert.Contains ("Friend Blender", mail.GetStringExtra (Intent.ExtraText));
			var attached = ((Android.Net.Uri)mail.GetParcelableExtra (Intent.ExtraStream)).Path;
			Assert.Equal (System.IO.Path.Combine (Sdcard, "friend-blender.jpg"), attached);
			// The attachment is the full 400x300 composition, not a preview.
			using (var image = BitmapHelper.FromFile (attached))
				Assert.Equal ((400, 300), (image.Width, image.Height));
			// Back from the mail app must return to the main screen.
			host.Back ();
			Assert.IsType<MainActivity> (host.Activity);
		}

		[Fact]
		public void Back_FromCropGoesToTheComposition_FromPositionToCrop ()
		{
			var host = Start ();
			NewFromGallery (host);
			host.Tap ("addFaceBtnOpen");
			Await<FaceCropActivity> (host);
			host.Back ();
			Await<MainActivity> (host);

			CropFromBackground (host);
			host.Back ();
			Await<FaceCropActivity> (host);
			// Back from positioning restores the crop screen with Done enabled. The image button
			// now reads "Change Image", because an image is loaded.
			Assert.True (Enabled (host, "cropBtn"));
			Assert.Equal ("Change Image", Text (host, "imgOptionsBtn"));

			// A 2000 px face takes the blend, which starts 1.4 s after the screen opens, most of a second: back during it
			// waits for the render loop, which ends without drawing a recycled bitmap.
			host.Back ();
			Await<MainActivity> (host);
			NewFromGallery (host, GraphicsTests.Image (2000, 2000, pattern));
			CropFromBackground (host);
			var position = host.Activity;
			// Waiting 1500 ms puts the back press after the blend's 1.4 s start.
			host.Wait (1500);
			host.Back ();
			Await<FaceCropActivity> (host);
			// renderTask is a private instance field, read by reflection from the position screen
			// captured before it closed.
			var render = (System.Threading.Tasks.Task)typeof (FacePositionActivity).GetField ("renderTask", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue (position);
			// The render loop must finish within 5 seconds without a fault. Otherwise its
			// exception is shown.
			Assert.True (render.Wait (5000) && render.Status == System.Threading.Tasks.TaskStatus.RanToCompletion, render.Exception?.ToString ());
		}

		[Fact]
		public void Gestures_OnThePositionScreen_MoveTurnAndScaleTheBackgroundAboutItsCentre ()
		{
			var host = Start ();
			NewFromGallery (host);
			CropFromBackground (host);
			// AndroidValues follows Android's 3x3 matrix order. Indices 0, 1, 3 and 4 hold scale,
			// rotation and skew, and 2 and 5 hold the x and y translation.
			Func<float []> values = () => SharedStaticMemory.CurrentComposition.BgPositioningTransform.AndroidValues;

			// The render loop stores the transform after each gesture: each gesture waits for the one before to settle.
			Action<Action, Func<float [], bool>> gesture = (act, done) => {
				act ();
				Assert.True (host.WaitFor (() => done (values ()), 5000), string.Join (" ", values ()));
				// The 150 ms pause lets the loop store the final transform before the next gesture
				// starts.
				host.Wait (150);
			};
			// The canvas shows the 200x150 preview of the composition scaled by 2 * 353/150 on screen.
			gesture (() => host.Drag (640, 400, 740, 450), m => m [2] != 0);
			// k is 2 * 353 / 150 ≈ 4.71, so a drag of (100, 50) screen pixels moves the preview by
			// about (21.25, 10.62).
			float k = 2 * 353 / 150f, tx = values () [2], ty = values () [5];
			Assert.Equal (100 / k, tx, 2);
			Assert.Equal (50 / k, ty, 2);

			// Fingers turned counter-clockwise turn the picture with them (a negative angle on Android's matrix),
			// and the second finger going down or up does not move it.
			gesture (() => host.Twist (640, 400, 30), m => m [3] < -0.1f);
			// sqrt(m0² + m3²) is the scale whatever the rotation. The pinch widens the finger gap
			// from 100 to 200.
			gesture (() => host.Pinch (640, 400, 100, 200), m => Math.Sqrt (m [0] * m [0] + m [3] * m [3]) > 1.3);
			var v = values ();
			// atan2(m3, m0) gives the turn in degrees, which must round to -30.
			Assert.Equal (-30, Math.Atan2 (v [3], v [0]) * 180 / Math.PI, 0);
			// (100 - tx, 75 - ty) is the background point moved to the preview centre (100, 75) by
			// the drag. Mapping it through the final matrix must give (100, 75) again, to one
			// decimal, proving the turn and scale pivot on the centre.
			float px = 100 - tx, py = 75 - ty;
			Assert.Equal (100, v [0] * px + v [1] * py + v [2], 1);
			Assert.Equal (75, v [3] * px + v [4] * py + v [5], 1);
		}

		[Fact]
		public void TrialOver_ShowsItsScreen_IgnoresBack_ExtendsOnce_AndOpensTheStoreInTheBrowser ()
		{
			var host = Start ();
			NewFromGallery (host);
			// Two 24-hour periods, started 25 hours ago and still in period 1: expired, but with a
			// restart left.
			var json = JsonConvert.SerializeObject (new {
				trialPeriodHours = 24.0, numberOfTrialPeriods = 2, trialStartedAt = DateTime.UtcNow.AddHours (-25), currentTrialPeriod = 1
			});
			BaseActivity.Trial = AndroidTrialVersion.FromBase64Json (Convert.ToBase64String (Encoding.UTF8.GetBytes (json)));
			// Screen-view and buy hits are taken as baselines, because the store keeps hits from
			// earlier tests.
			int screens = Hits ("description", "TrialOverScreen").Count, buys = Hits ("eventAction", "BuyClicked").Count;
			const string store = "http://play.google.com/store/apps/details?id=com.torlalor.friendblenderandroid";
			// The finally block restores a fresh trial, so later tests are not blocked by the
			// expired one.
			try {
				host.Tap ("addFaceBtnOpen");
				Await<FaceCropActivity> (host);
				// FindByText returns null when nothing matches, which also fails Assert.True.
				Assert.True (host.FindByText ("Trial has expired!")?.IsShown);
				host.Back ();
				// The expired screen ignores back: the crop screen stays in front.
				Assert.IsType<FaceCropActivity> (host.Activity);

				// No market app: OK opens the store page in the browser; back from there, the screen is still over.
				host.Tap (host.FindByText ("OK"));
				Assert.Equal (("browser", store), (host.OtherApp, host.SentIntents.Last ().Data.ToString ()));
				host.Back ();
				Assert.True (host.FindByText ("Trial has expired!")?.IsShown);
				// The screen is tracked when first shown and again after returning from the
				// browser, so at least two new hits are expected.
				Assert.True (Hits ("description", "TrialOverScreen").Count >= screens + 2);

				host.Tap (host.FindByText ("Extend by 24 hours"));
				Assert.Null (host.FindByText ("Trial has expired!"));
				// The extended trial is also written to a file in external storage. Both the
				// in-memory copy and the saved copy must be active with no restart left.
				var saved = AndroidTrialVersion.FromBase64Json (File.ReadAllText (System.IO.Path.Combine (Sdcard, ".datacache/.AppDevelopersNeed2eat2")));
				Assert.True (BaseActivity.Trial.IsActive && saved.IsActive);
				Assert.False (BaseActivity.Trial.CanRestartTrial || saved.CanRestartTrial);
				// Exactly one restart event is expected.
				Assert.Single (Hits ("eventAction", "RestartedTrial"));

				host.Tap ("buyNowButton");
				Assert.Equal (("browser", store), (host.OtherApp, host.SentIntents.Last ().Data.ToString ()));
				// OK and Buy Now each count as a buy click, hence two more.
				Assert.Equal (buys + 2, Hits ("eventAction", "BuyClicked").Count);
			} finally {
				BaseActivity.Trial = new AndroidTrialVersion (24, 2);
			}
		}
	}
}
