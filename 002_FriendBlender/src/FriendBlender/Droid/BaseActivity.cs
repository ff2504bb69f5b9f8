/*
 * Shared base for the app's screens: it launches the camera or gallery and turns the returned
 * photo into a rotated, size-limited image file, draws a spinning loading overlay, shows tutorial
 * tooltips with a pointing arrow, and shows a trial overlay. Camera state lives in the static
 * CAM_PICTURE_FILE. startCamCapture sets it, OnSaveInstanceState and OnCreate carry it across
 * process death, and imgPickingComplete consumes and clears it; subclasses call imgPickingComplete
 * from their activity result. The static constructor loads the trial state into the static Trial
 * once. OnResume checks it each time the screen returns, and a successful restart writes it back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Provider;
using Android.Views.Animations;
using Android.Media;
using Android.OS;

using Java.Lang;
using Java.IO;

using Torlalor.Droid;
using Torlalor.Tutorials;
using App=Android.App.Application;
using Exception = System.Exception;
using Android.Text;

using Xamarin.GoogleAnalyticsV2.Tracking;

namespace FriendBlender.Droid {
    [Activity(Theme = "@android:style/ThemeNewFriendBlenderApp")]
    public abstract class BaseActivity : Activity, View.IOnFocusChangeListener {
        
        /// <summary>
        /// Tutorials this screen may show, in priority order; UpdateTooltipVisibility displays the
        /// first one whose Visible is true. Subclasses fill it in OnCreate.
        /// </summary>
        public List<Tutorial> AvailableTutorials;

        public Tutorial activeTutorial = null;

        public static Task RENDER_TASK = null;

        /// <summary>
        /// Decoded once when the class is first used and shared by every loading overlay on every
        /// screen.
        /// </summary>
        public static Bitmap loadingWheel = BitmapHelper.FromFile("loading_wheel.png");

        /// <summary>
        /// Single arrow shared across screens; UpdateArrowVisibility recycles it before replacing
        /// or dropping it, so at most one arrow holds images at a time.
        /// </summary>
        public static PointingArrowAndroid arrow = null;

        public const int TOOLBAR_HEIGHT = 48;

        Java.Lang.Runtime _runtime;
        /// <summary>
        /// Request codes passed to StartActivityForResult so imgPickingComplete can tell a camera
        /// result from a gallery result; the two values must differ.
        /// </summary>
        internal const int camIntentRequestCode = 5;
        internal const int imgPickerIntentRequestCode = 17;
        /// <summary>
        /// Static so the target path outlives this activity instance while the camera app is in
        /// front; null once imgPickingComplete has consumed it.
        /// </summary>
        internal static Java.IO.File CAM_PICTURE_FILE;
        const string CamPictureFileKey = "camPictureFile";

        public bool isImagePicking = false;

        public abstract void updateView();

        /// <summary>
        /// -1 means not yet computed; MaxImageSize fills it on first read.
        /// </summary>
        private int maxImgSize = -1;

        /// <summary>
        /// Runs before the first use of any BaseActivity member, so Trial is loaded before OnResume
        /// calls CheckTrial.
        /// </summary>
        static BaseActivity() {
            loadTrialData();
        }

        public Java.Lang.Runtime BaseRuntime {
            get {
                return _runtime;
            }
        }

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            _runtime = Java.Lang.Runtime.GetRuntime();

            isImagePicking = false;

            // The camera's file comes back from the saved state when the process was killed while
            // the camera app was in front.
            if (bundle != null && bundle.GetString(CamPictureFileKey) != null)
                CAM_PICTURE_FILE = new Java.IO.File(bundle.GetString(CamPictureFileKey));
        }

        /// <summary>
        /// Pairs with the restore in OnCreate; the path is written only while a capture is pending.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState) {
            base.OnSaveInstanceState(outState);
            if (CAM_PICTURE_FILE != null)
                outState.PutString(CamPictureFileKey, CAM_PICTURE_FILE.AbsolutePath);
        }

        /// <summary>
        /// Asks any app that can pick an image to return one; the chosen content URI arrives in
        /// OnActivityResult with imgPickerIntentRequestCode.
        /// </summary>
        public void startImagePicker() {
            isImagePicking = false;

            var imageIntent = new Intent();
            imageIntent.SetType("image/*");
            imageIntent.SetAction(Intent.ActionPick);

            StartActivityForResult(imageIntent, imgPickerIntentRequestCode);
        }

        public void startCamCapture() {
            isImagePicking = false;

            Intent takePictureIntent = new Intent(MediaStore.ActionImageCapture);
            // Does nothing when no camera app can handle the intent, so CAM_PICTURE_FILE keeps its
            // previous value.
            if (takePictureIntent.ResolveActivity(PackageManager) != null) {

                Java.IO.File picturesFolder = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures);
                string pictureDirectory = System.IO.Path.Combine(picturesFolder.AbsolutePath, "Friend Blender");
                if (!System.IO.Directory.Exists(pictureDirectory))
                    System.IO.Directory.CreateDirectory(pictureDirectory);

                // A GUID in the name gives each capture its own file, so earlier photos in the
                // folder are not overwritten.
                CAM_PICTURE_FILE = new Java.IO.File(picturesFolder, "Friend Blender/" + string.Format("myPhoto_{0}.jpg", System.Guid.NewGuid()));

                // With ExtraOutput the camera writes the image to this file, so imgPickingComplete
                // reads the file rather than the result intent.
                takePictureIntent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(CAM_PICTURE_FILE));
                StartActivityForResult(takePictureIntent, camIntentRequestCode);
            }
        }

        /// <summary>
        /// Decodes the photo from the camera or gallery, passing MaxImageSize as both size limits,
        /// applies the rotation read from the image, and saves it to saveImgAs. Callers pass the
        /// requestCode from OnActivityResult; any other code writes nothing.
        /// </summary>
        public void imgPickingComplete(int requestCode, Intent data, string saveImgAs) {
            if (requestCode == camIntentRequestCode) {

                // Registers the new photo with the media scanner so it appears in the device
                // gallery; no completion callback is given.
                MediaScannerConnection.ScanFile(this, new string[] {
                    CAM_PICTURE_FILE.AbsolutePath}, null, null);

                // Rotation comes from the image file itself; a value of 0 skips the rotate step
                // and saves the decoded bitmap as is.
                int imageRotation = BitmapHelper.GetImageRotation(this, CAM_PICTURE_FILE.AbsolutePath);

                float scale = 1;
                using(Bitmap inpImg = BitmapHelper.FromFile(CAM_PICTURE_FILE.AbsolutePath, false, MaxImageSize, MaxImageSize, out scale)){
                    if (imageRotation != 0) {
                        Bitmap rotatedImg = BitmapHelper.Rotate(inpImg, imageRotation);
                        BitmapHelper.SaveToFile(rotatedImg, this, saveImgAs);
                        rotatedImg.Recycle();
                    } else {
                        BitmapHelper.SaveToFile(inpImg, this, saveImgAs);
                    }

                    inpImg.Recycle();
                }

                // Cleared so a later saved state does not carry a path that has already been
                // handled.
                CAM_PICTURE_FILE = null;
            }

            if (requestCode == imgPickerIntentRequestCode) {

                // Here the image comes as a content URI in data.Data rather than a file path, so
                // rotation and pixels are read through the ContentResolver.
                int imageRotation = BitmapHelper.GetImageRotation(this, data.Data);

                float scale = 1;

                using System.IO.Stream inputImageStream1 = ContentResolver.OpenInputStream(data.Data);
                using System.IO.Stream inputImageStream2 = ContentResolver.OpenInputStream(data.Data);

                // FromStream takes two separate streams over the same content, which is why the
                // URI is opened twice above.
                using (Bitmap inpImg = BitmapHelper.FromStream(inputImageStream1, inputImageStream2, false, MaxImageSize, MaxImageSize, out scale, null)) {
                    
                    if (imageRotation != 0) {                                                
                        Bitmap rotatedImg = BitmapHelper.Rotate(inpImg, imageRotation);
                        BitmapHelper.SaveToFile(rotatedImg, this, saveImgAs);
                        rotatedImg.Recycle();
                    } else {                                                
                        BitmapHelper.SaveToFile(inpImg, this, saveImgAs);
                    }
                    
                    inpImg.Recycle();
                }

                inputImageStream1.Close();
                inputImageStream2.Close();
            }
        }

        FrameLayout loadingScreen;
        ImageView activityView;
        /// <summary>
        /// Builds the overlay on the first call and afterwards only restarts the animation; OnStop
        /// clears the references so the next call after a restart builds a new one.
        /// </summary>
        public void ShowLoadingScreen() {
            var displaySize = new Point();
            WindowManager.DefaultDisplay.GetSize(displaySize);
            
            if (activityView == null) {
                loadingScreen = new FrameLayout(this);
                // Black at alpha 120 of 255, dimming the screen underneath.
                loadingScreen.SetBackgroundColor(new Color(0, 0, 0, 120));
                loadingScreen.SetForegroundGravity(GravityFlags.Center);

                var layoutParams = new FrameLayout.LayoutParams(100, 100);
                layoutParams.Gravity = GravityFlags.Center;
                activityView = new ImageView(this);
                activityView.LayoutParameters = layoutParams;
                activityView.SetScaleType(ImageView.ScaleType.FitCenter);
                activityView.SetImageBitmap(loadingWheel);
                loadingScreen.AddView(activityView);
                AddContentView(loadingScreen, new FrameLayout.LayoutParams(displaySize.X, displaySize.Y));
            }

            activityView.ClearAnimation();
            // Pivots at 50,50, the centre of the 100 pixel view; at 1000 ms per turn with 30
            // repeats the wheel spins 31 turns, about 31 seconds, then stops.
            var rtAnimation = new RotateAnimation(0, 360, 50, 50);
            rtAnimation.Interpolator = new LinearInterpolator();
            rtAnimation.Duration = 1000;
            rtAnimation.RepeatMode = RepeatMode.Restart;
            rtAnimation.RepeatCount = 30;
            activityView.Animation = rtAnimation;            
            rtAnimation.Start();

            activityView.Visibility = ViewStates.Visible;
            loadingScreen.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Skips any part that was never built; OnStop calls it before dropping both references.
        /// </summary>
        public void HideLoadingScreen() {
            if (activityView != null) {
                activityView.ClearAnimation();
                activityView.Visibility = ViewStates.Gone;
            }
                        
            if (loadingScreen != null) {
                loadingScreen.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Headroom before the heap limit: MaxMemory minus TotalMemory, divided by 1048576 bytes
        /// per MB. Space free inside the already allocated heap is not counted. E.g. a 128 MB limit
        /// with 40 MB allocated gives 88.
        /// </summary>
        public double FreeMemoryInMB() {
            var maxMemory = BaseRuntime.MaxMemory();
            var allocatedMemory = BaseRuntime.TotalMemory();
            var freeMemory = (double)(maxMemory - allocatedMemory) / 1048576L;

            return freeMemory;
        }

        public double MaxMemoryInMB() {
            var maxMemory = BaseRuntime.MaxMemory();
            var result = (double)(maxMemory) / 1048576L;

            return result;
        }

        /// <summary>
        /// Longest side allowed when decoding picked photos, chosen once from the heap limit: above
        /// 127 MB gives 2000, above 63 MB gives 1500, otherwise 1000. E.g. a 96 MB limit fails the
        /// first test and passes the second, so 1500.
        /// </summary>
        public int MaxImageSize {
            get {
                if (maxImgSize == -1) {
                    if (MaxMemoryInMB() > 127) {
                        maxImgSize = 2000;
                    } else if (MaxMemoryInMB() > 63) {
                        maxImgSize = 1500;
                    } else {
                        maxImgSize = 1000;
                    }
                }

                return maxImgSize;
            }
        }


        protected override void OnStart() {
            base.OnStart();

            EasyTracker.Instance.ActivityStart(this);
        }

        /// <summary>
        /// Dropping the overlay views makes ShowLoadingScreen build fresh ones the next time it
        /// runs, instead of reusing views from before the stop.
        /// </summary>
        protected override void OnStop() {
            HideLoadingScreen();

            activityView = null;
            loadingScreen = null;

            GC.Collect();

            base.OnStop();

            EasyTracker.Instance.ActivityStop(this);
        }

        /// <summary>
        /// An existing arrow is recycled in both branches, so only the tutorial being shown can own
        /// an arrow and a null tutorial removes it.
        /// </summary>
        static void UpdateArrowVisibility(RelativeLayout mainLayout, Tutorial activeTutorial, Context context, Display display) {
            if (activeTutorial != null && activeTutorial.Arrow != ArrowPosition.None) {
                if (arrow != null) {
                    arrow.RecycleImages();
                    arrow = null;
                }

                arrow = new PointingArrowAndroid(activeTutorial.Arrow, mainLayout, context, display, 200f);
            } else {
                if (arrow != null) {
                    arrow.RecycleImages();
                    arrow = null;
                }
            }            
        }

        /// <summary>
        /// With tutorials switched off in the config the whole holder is hidden and the arrow is
        /// left untouched; otherwise the first Visible tutorial in list order fills the tooltip,
        /// its tap button is shown only if it hides with a tap, and the arrow is updated to match.
        /// </summary>
        public static void UpdateTooltipVisibility(RelativeLayout mainLayout, EditText toolTip, Button btn, Button btnBackground, List<Tutorial> availableTutorials, Context context, Display display) {
            if (!SharedStaticMemory.Cfg.TutorialsVisible) {
                mainLayout.Visibility = ViewStates.Gone;
                return;
            }

            Tutorial currentTutorial = null;
            foreach (var t in availableTutorials) {
                if (t.Visible) {
                    currentTutorial = t;
                    break;
                }
            }

            if (currentTutorial != null) {
                toolTip.TextFormatted = Html.FromHtml(currentTutorial.HtmlText);
                

                if (currentTutorial.HidesWithTap) {
                    btn.Enabled = true;
                    btn.Visibility = ViewStates.Visible;
                    btnBackground.Visibility = ViewStates.Visible;
                    // The button outlives repeated calls, so the handler is added only once
                    // instead of a new one stacking on every update.
                    if (!btn.HasOnClickListeners) {
                        btn.Click += (sender, e) => { mainLayout.Visibility = ViewStates.Gone; };
                    }
                } else {
                    btn.Enabled = false;
                    btn.Visibility = ViewStates.Gone;
                    btnBackground.Visibility = ViewStates.Gone;
                }


                mainLayout.Visibility = ViewStates.Visible;

                // Marks a show-once tutorial after its first display.
                if (currentTutorial.ShowOnce) {
                    currentTutorial.IsHidden = true;
                }
            } else {
                mainLayout.Visibility = ViewStates.Gone;
            }

            UpdateArrowVisibility(mainLayout, currentTutorial, context, display);
        }

        /// <summary>
        /// Opens the screen for newState and finishes this one so it leaves the back stack; the
        /// shared lock keeps two transitions from interleaving.
        /// </summary>
        public  void StartNewActivity(AppStates newState) {
            lock (SharedStaticMemory.ActivityChangeLock) {
                Intent intent = null;
                switch (newState) {
                    case AppStates.FaceCropView:
                        intent = new Intent(this, typeof (FaceCropActivity));
                        break;
                    case AppStates.PositionView:
                        intent = new Intent(this, typeof(FacePositionActivity));                       
                        break;
                    case AppStates.CompositionView:
                        intent = new Intent(this, typeof(MainActivity));
                        break;
                    default:
                        break;
                }

                this.StartActivity(intent);
                this.Finish();
            }
        }

        /// <summary>
        /// Re-checks the trial on every return to the screen. Each subclass layout must hold
        /// trialOverlay and buyNowButton views, since both are looked up here.
        /// </summary>
        protected override void OnResume() {
            base.OnResume();

            EasyTracker.Tracker.SetCustomDimension(1, "Trial");

            CheckTrial();

            FindViewById<RelativeLayout>(Resource.Id.trialOverlay).Visibility = ViewStates.Visible;

            var buyButton = FindViewById<Button>(Resource.Id.buyNowButton);
            // OnResume runs on each return; without this check every resume would add another
            // store handler.
            if (!buyButton.HasOnClickListeners) {
                buyButton.Click += (s, e) => {
                    openFullPlayStoreUrl();
                };
            }
        }

        /// <summary>
        /// Any focus change hides the tooltip holder; exceptions, such as from a layout without
        /// that holder, are ignored.
        /// </summary>
        public void OnFocusChange(View view, bool hasFocus) {
            try {
                RelativeLayout tooltipLayout = FindViewById<RelativeLayout>(Resource.Id.tooltipHolder);
                tooltipLayout.Visibility = ViewStates.Gone;
            } catch {}
        }

        /// <summary>
        /// Largest size of aspect ratio ar (width over height) that fits the display below
        /// heightOffset: height fills first and width follows, unless that overflows the display
        /// width, then width is capped and height recomputed. E.g. 1080x1920, offset 48, ar 0.75:
        /// 1872 high gives 1404 wide, too wide, so 1080 by 1440. A width of zero or less falls back
        /// to the display width with the height kept.
        /// </summary>
        public Point SizeThatFits(float ar, float heightOffset) {
            var display = this.WindowManager.DefaultDisplay;
            var displaySize = new Point();
            display.GetSize(displaySize);
            
            var targetH = (int)(displaySize.Y - heightOffset);
            var targetW = (int)(targetH * ar);

            if (targetW <= 0)
                targetW = displaySize.X;

            if (targetW > displaySize.X) {
                targetW = displaySize.X;
                targetH = (int)(targetW / ar);
            }

            return new Point(targetW, targetH);
        }

        /// <summary>
        /// Logs the click, then tries the store app's market scheme and falls back to the store's
        /// web page when no app handles it.
        /// </summary>
        public void openFullPlayStoreUrl() {
            EasyTracker.Tracker.TrackEvent("Trial", "BuyClicked", "Has clicked on buy", new Java.Lang.Long(1L));
            var myAppLink = "com.torlalor.friendblenderandroid";
            try {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + myAppLink)));
            } catch (ActivityNotFoundException) {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + myAppLink)));
            }
        }

        #region Trial

        /// <summary>
        /// Shared by all screens; set by the static constructor and saved back after each
        /// successful restart.
        /// </summary>
        public static Torlalor.Droid.AndroidTrialVersion Trial = null;

        /// <summary>
        /// Reads the trial state from a hidden file under the external storage root, creating the
        /// folder if needed; on first run a new trial is created and written at once so later
        /// launches find it.
        /// </summary>
        private static void loadTrialData() {
            var dataLocation = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, ".datacache/");
            if (!System.IO.Directory.Exists(dataLocation))
                System.IO.Directory.CreateDirectory(dataLocation);

            var dataLocation2 = System.IO.Path.Combine(dataLocation, ".AppDevelopersNeed2eat2");
            if (System.IO.File.Exists(dataLocation2)) {
                Trial = Torlalor.Droid.AndroidTrialVersion.FromBase64Json(System.IO.File.ReadAllText(dataLocation2));
            } else {
                Trial = new AndroidTrialVersion(24, 2);
                saveTrialData();
            }
        }

        /// <summary>
        /// Uses the same path as loadTrialData and overwrites the whole file with the serialised
        /// state.
        /// </summary>
        private static void saveTrialData() {
            var dataLocation = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, ".datacache/");
            if (!System.IO.Directory.Exists(dataLocation))
                System.IO.Directory.CreateDirectory(dataLocation);

            var dataLocation2 = System.IO.Path.Combine(dataLocation, ".AppDevelopersNeed2eat2");

            System.IO.File.WriteAllText(dataLocation2, Trial.ToBase64Json());
        }

        /// <summary>
        /// Shows or hides the trial overlay from Trial.IsActive; called on resume and after each
        /// restart attempt.
        /// </summary>
        public void CheckTrial() {
            if (!Trial.IsActive) {
                Console.WriteLine("trial over");
                ShowTrialOver();
                EasyTracker.Tracker.TrackView("TrialOverScreen");
            } else {
                Console.WriteLine("trail left: " + Trial.TimeLeft.TotalSeconds);
                HideTrialOver();
            }
        }

        LinearLayout trialScreen;
        TextView trialOver;
        Button btnRestartTrial, btnBuy;

        /// <summary>
        /// Builds the overlay once per attached content view and afterwards only updates it:
        /// visibility, whether a restart is offered, and bringing it above other views.
        /// </summary>
        public void ShowTrialOver() {
            var displaySize = new Point();
            WindowManager.DefaultDisplay.GetSize(displaySize);

            // A screen that sets its content view again on resume has dropped the one made before.
            if (trialScreen == null || !trialScreen.IsAttachedToWindow) {

                trialScreen = new LinearLayout(this);
                // Clickable so taps on the dimmed area are taken by the overlay and do not reach
                // the controls under it.
                trialScreen.Clickable = true;
                trialScreen.Click += (object sender, System.EventArgs e) => {
                    trialScreen.SetBackgroundColor(new Color( 0, 0, 0, 170));
                };
                trialScreen.SetBackgroundColor(new Color(0, 0, 0, 170));
                trialScreen.Orientation = Orientation.Vertical;
                trialScreen.SetVerticalGravity(GravityFlags.Center);

                // One layout params object is shared by the label and both buttons, so all three
                // get the same size and margins.
                var txtLayoutParams = new LinearLayout.LayoutParams(350, 100);
                txtLayoutParams.SetMargins(0, 5, 0, 5);
                txtLayoutParams.Gravity = GravityFlags.Center;
                trialOver = new TextView(this);
                trialOver.Gravity = GravityFlags.Center;
                trialOver.SetTextSize(Android.Util.ComplexUnitType.Dip, 20);
                trialOver.Typeface = Android.Graphics.Typeface.DefaultBold;
                trialOver.SetTextColor(Color.White);
                trialOver.LayoutParameters = txtLayoutParams;
                trialOver.Text = "Trial has expired!";

                btnBuy = new Button(this);
                btnBuy.LayoutParameters = txtLayoutParams;
                btnBuy.SetTextSize(Android.Util.ComplexUnitType.Dip, 20);
                // Labelled OK, this button opens the store page through openFullPlayStoreUrl.
                btnBuy.Text = "OK";

                btnRestartTrial = new Button(this);
                btnRestartTrial.LayoutParameters = txtLayoutParams;
                btnRestartTrial.Text = "Extend by 24 hours";
                btnRestartTrial.Click += (object sender, System.EventArgs e) => {
                    // The state is saved only when the restart succeeds; CheckTrial then hides the
                    // overlay if the trial is active again, or leaves it showing.
                    if (Trial.TryRestartTrial()) {
                        saveTrialData();
                        EasyTracker.Tracker.TrackEvent("Trial", "RestartedTrial", "Has Restarted Trial", new Java.Lang.Long(1L));
                    }
                    CheckTrial();
                    
                };

                btnBuy.Click += (object sender, System.EventArgs e) => {
                    openFullPlayStoreUrl();
                };

                trialScreen.AddView(trialOver);
                trialScreen.AddView(btnBuy);
                trialScreen.AddView(btnRestartTrial);

                AddContentView(trialScreen, new FrameLayout.LayoutParams(displaySize.X, displaySize.Y));
            }

            trialScreen.Visibility = ViewStates.Visible;
            // Invisible rather than Gone keeps the button's space in the layout when no restart is
            // left.
            btnRestartTrial.Visibility = Trial.CanRestartTrial ? ViewStates.Visible : ViewStates.Invisible;            
            trialScreen.BringToFront();
        }

        public void HideTrialOver() {
            if (trialScreen != null) {
                trialScreen.Visibility = ViewStates.Gone;
            }
        }

        #endregion

    }
}
