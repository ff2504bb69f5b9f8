/*
 * The launcher screen shows the current composition and is where a new one starts. The
 * new-composition menu hands off to startCamCapture or startImagePicker. Their result arrives in
 * OnActivityResult, which replaces SharedStaticMemory.CurrentComposition, writes the photo through
 * imgPickingComplete to the final composition file and copies it as the background original.
 * updateView then reloads the preview and enables undo, redo, add-face and export from the
 * composition state, and export reads that same final file.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Locations;
using Android.Util;
using Environment = Android.OS.Environment;
using Android.Database;
using Android.Provider;
using Android.Media;
using Java.IO;
using Android.Opengl;
using Java.Lang;
using Exception = System.Exception;
using Torlalor.Tutorials;
using System.Collections.Generic;
using Torlalor.Droid;
using Android.Net;

namespace FriendBlender.Droid {
    [Activity(Label = "Friend Blender Trial", Theme = "@style/ThemeNewFriendBlenderApp", MainLauncher = true)]
    public class MainActivity : BaseActivity {
        public MainActivity() {
        }

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Composition);
            // List order sets priority: the first tutorial whose Visible is true is the one shown.
            AvailableTutorials = new List<Tutorial>{
                SharedStaticMemory.TutorialMainScreenEmpty,
                SharedStaticMemory.TutorialMainScreenInsertFace,SharedStaticMemory.TutorialMainScreenExport};

            // initialize new composition menu  -----------------------------------------------

            var btnNewComp = FindViewById<Button>(Resource.Id.newCompBtn);
            var newCompMenu = new PopupMenu(this, btnNewComp);
            newCompMenu.Inflate(Resource.Menu.newComp_menu);
            btnNewComp.Click += delegate {
                newCompMenu.Show();
            };          
            
            newCompMenu.MenuItemClick += (s1, arg1) => {
                if (arg1.Item.ItemId == Resource.Id.camOption) {
                    startCamCapture();
                } else if (arg1.Item.ItemId == Resource.Id.galleryOption) {
                    startImagePicker();  
                }


                // The toggle is saved to the config and the view redrawn, so the tooltip appears
                // or disappears at once.
                if (arg1.Item.ItemId == Resource.Id.tutorialToggle) {
                    SharedStaticMemory.Cfg.TutorialsVisible = !SharedStaticMemory.Cfg.TutorialsVisible;
                    SharedStaticMemory.Cfg.Save();
                    Toast.MakeText(this, "Tutorials "+(SharedStaticMemory.Cfg.TutorialsVisible?"ON":"OFF"), ToastLength.Short).Show();
                    updateView();
                }
            };

            // initialize add face menu ---------------------------------------------------

            var addFaceButton = FindViewById<Button>(Resource.Id.addFaceBtnOpen);
            addFaceButton.Click += delegate {        
                // Moves to the face crop screen and finishes this one.
                StartNewActivity(AppStates.FaceCropView);
            };

            // undo/redo button
            FindViewById<Button>(Resource.Id.btnUndoAction).Click += delegate {
                SharedStaticMemory.CurrentComposition.Undo();
                updateView();
            };

            FindViewById<Button>(Resource.Id.btnRedoAction).Click += delegate {
                SharedStaticMemory.CurrentComposition.Redo();
                updateView();
            };

            //delete face original
            if(System.IO.File.Exists(Composition.IMG_FACE_ORIG_URI))
                System.IO.File.Delete(Composition.IMG_FACE_ORIG_URI);
            
            FindViewById<ImageView>(Resource.Id.previewView).SetScaleType(ImageView.ScaleType.CenterCrop);

            // initializing export menu ---------------------------------------------------
            var btnExportImage = FindViewById<Button>(Resource.Id.exportButton);
            var exportMenu = new PopupMenu(this, btnExportImage);
            exportMenu.Inflate(Resource.Menu.export_menu);

            btnExportImage.Click += delegate {
                exportMenu.Show();
            };

            exportMenu.MenuItemClick += (s1, arg1) => {
                if (arg1.Item.ItemId == Resource.Id.exportGalleryOption) {
                    // The gallery copy is named by the current UTC tick count, so repeated exports
                    // get distinct names.
                    using (var bitmap = BitmapHelper.FromFile(Composition.IMG_COMP_FINAL_URI)) {
                        BitmapHelper.SaveToGallery(bitmap, this, SharedStaticMemory.MAIN_FOLDER, DateTime.UtcNow.Ticks.ToString() + ".jpg");
                        bitmap.Recycle();
                        Toast.MakeText(this, "Image saved to gallery!", ToastLength.Short).Show();
                    }
                } else if (arg1.Item.ItemId == Resource.Id.exportEmailOption) {
                    var email = new Intent(Android.Content.Intent.ActionSend);                   
                    email.SetType("message/rfc822");
                    email.PutExtra(Android.Content.Intent.ExtraSubject, "Face Swap with Friend Blender");
                    email.PutExtra(Android.Content.Intent.ExtraText, "Check out this picture I've just created with Friend Blender for Android.");
     
                    // The attachment is a copy written to the external storage root under a fixed
                    // name, so each email export overwrites the previous one; its file URI is
                    // attached as the stream.
                    Bitmap screenBitmap = BitmapHelper.FromFile(Composition.IMG_COMP_FINAL_URI);
                    Java.IO.File directory = Android.OS.Environment.ExternalStorageDirectory;
                    var file = new Java.IO.File(directory, "friend-blender.jpg");                   
                    BitmapHelper.SaveToFile(screenBitmap, this, file.AbsolutePath);
                    screenBitmap.Recycle();
                    Android.Net.Uri uri = Android.Net.Uri.FromFile(file);
                    email.PutExtra(Android.Content.Intent.ExtraStream, uri);
                    try {
                        StartActivity(Intent.CreateChooser(email, "Send mail..."));
                    } catch (Android.Content.ActivityNotFoundException) {
                        Toast.MakeText(this, "There are no email clients installed.", ToastLength.Short).Show();
                    }
                }
            };

            updateView();
        }

        public override void OnBackPressed() {
            base.OnBackPressed();
        }

        /// <summary>
        /// Hides the tooltip first so UpdateTooltipVisibility decides afresh. Without a composition
        /// all four action buttons are disabled and the preview is left as is; otherwise the final
        /// image is reloaded and each button follows the composition's state.
        /// </summary>
        public override void updateView() {
            RelativeLayout relativeLayout = FindViewById<RelativeLayout>(Resource.Id.tooltipHolder);
            relativeLayout.Visibility = ViewStates.Gone;
            UpdateTooltipVisibility(FindViewById<RelativeLayout>(Resource.Id.tooltipHolder), FindViewById<EditText>(Resource.Id.tooltipTxt), FindViewById<Button>(Resource.Id.tooltipButton), FindViewById<Button>(Resource.Id.tooltipBackgroundButton), AvailableTutorials, BaseContext, WindowManager.DefaultDisplay);

            if (SharedStaticMemory.CurrentComposition == null) {
                FindViewById<Button>(Resource.Id.btnUndoAction).Enabled = false;
                FindViewById<Button>(Resource.Id.btnRedoAction).Enabled = false;
                FindViewById<Button>(Resource.Id.addFaceBtnOpen).Enabled = false;
                FindViewById<Button>(Resource.Id.exportButton).Enabled = false;
                return;
            } else {
                using (var fileBitmap = BitmapHelper.FromFile(Composition.IMG_COMP_FINAL_URI)) {
                    FindViewById<ImageView>(Resource.Id.previewView).SetImageBitmap(fileBitmap);
                }

                FindViewById<Button>(Resource.Id.addFaceBtnOpen).Enabled = true;
                // Export is offered only once a face has been inserted.
                FindViewById<Button>(Resource.Id.exportButton).Enabled = SharedStaticMemory.CurrentComposition.InsertedAtLeastOneFace;
                FindViewById<Button>(Resource.Id.btnUndoAction).Enabled = SharedStaticMemory.CurrentComposition.CanUndo();
                FindViewById<Button>(Resource.Id.btnRedoAction).Enabled = SharedStaticMemory.CurrentComposition.CanRedo();
            }
        }      

        /// <summary>
        /// Only a successful result does anything; a cancelled capture or pick keeps the current
        /// composition.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok) {
                // Replaced before writing, so every successful capture or pick starts a new
                // composition from that photo.
                SharedStaticMemory.CurrentComposition = new Composition();
                this.imgPickingComplete(requestCode, data, Composition.IMG_COMP_FINAL_URI);

                //save as original
                System.IO.File.Copy(Composition.IMG_COMP_FINAL_URI, Composition.IMG_BG_ORIG_URI, true);

                // Errors from the zoom reset or redraw are caught and logged, so the image files
                // already written are kept.
                try {
                    FindViewById<ImageViewZoomable>(Resource.Id.previewView).ResetTransform();
                    updateView();
                } catch {
                    Console.WriteLine("activity gone after cam capture");
                }
            }
        }
    }
}
