/*
 * Holds app-wide state as static fields: the working folder name, the composition being edited,
 * the current processing state, a lock for screen changes, the loaded settings and the tutorial
 * overlays. Each tutorial pairs HTML text with a predicate. The predicate reads
 * CurrentComposition, the recent faces and the face image file each time it is called, so the same
 * objects follow the state as it changes. Field initializers run in text order before the static
 * constructor, which builds the tutorials.
 */
using System.Linq;
using Android.Graphics;
using Torlalor.Tutorials;
using System.IO;

using Java.Lang;

namespace FriendBlender
{
	static class SharedStaticMemory
	{
		/// <summary>
		/// Must stay declared above Cfg, because loading the config builds its folder path from
		/// this name and so needs it already set.
		/// </summary>
		public static string MAIN_FOLDER = "Friend Blender";
		/// <summary>
		/// Can be null; every tutorial predicate checks for null before reading it.
		/// </summary>
		public static Composition CurrentComposition;
		public static AppStates CurrentProcessingState = AppStates.CompositionView;

		/// <summary>
		/// Lock taken while one screen starts the next and finishes itself.
		/// </summary>
		public static object ActivityChangeLock = new object();
				
		#region tutorials
		public static readonly Tutorial TutorialMainScreenEmpty;
		public static readonly Tutorial TutorialMainScreenInsertFace;
		public static readonly Tutorial TutorialMainScreenExport;


		public static readonly Tutorial TutorialCropScreenEmpty;
		public static readonly Tutorial TutorialCropScreenEmptyWithRecentFaces;
		public static readonly Tutorial TutorialCropScreenCropFace;

		public static readonly Tutorial TutorialPositionScreen;
		#endregion tutorials

		/// <summary>
		/// Reads config.json once, when this type is first used; later changes are only written to
		/// disk through Cfg.Save.
		/// </summary>
		public static FriendBlenderConfig Cfg = FriendBlenderConfig.Load ();
		
		static SharedStaticMemory ()
		{
			#region tutorials
			string txt = "<h1>Hi there!</h1>" +
						"<p>Friend Blender lets you swap faces in images<br/>" +
						"and create other fun effects." +
						"<p><p>Tap the <b>Select New Image</b> button in the<br/>" +
						"upper left corner to get started!</p>" +
						"<p>The image you select will be the basis for your<br/>" +
						"new composition.</p>";
			// The three main screen predicates split by state: no composition, a composition with
			// no face inserted yet, and a composition with at least one face. At most one of them
			// is true at a time.
			TutorialMainScreenEmpty = new Tutorial (txt, () => {
				return SharedStaticMemory.CurrentComposition == null;
			});
			TutorialMainScreenEmpty.HidesWithTap = false;
			TutorialMainScreenEmpty.Arrow = ArrowPosition.ToolbarUpperLeft;
			
			
			txt = @"<p>Tap the <b>Insert Face</b> button at the bottom to continue.</p>";
			TutorialMainScreenInsertFace = new Tutorial (txt, () => {
				return SharedStaticMemory.CurrentComposition != null && 
					!SharedStaticMemory.CurrentComposition.InsertedAtLeastOneFace;
			});
			TutorialMainScreenInsertFace.HidesWithTap = false;
			TutorialMainScreenInsertFace.Arrow = ArrowPosition.ToolbarBottomCenter;
			
			
			txt = @"<h1>Save and share</h1>" +
				"<p>your composition by tapping the <b>Save</b> button in the top right corner.</p>";
			TutorialMainScreenExport = new Tutorial (txt, () => {
				return SharedStaticMemory.CurrentComposition != null && 
					SharedStaticMemory.CurrentComposition.InsertedAtLeastOneFace;
			});
			TutorialMainScreenExport.HidesWithTap = true;
			TutorialMainScreenExport.ShowOnce = true;
			TutorialMainScreenExport.Arrow = ArrowPosition.ToolbarUpperRight;
			
			
			txt = @"<p>Tap the <b>Select Image</b> button and pick an image that contains the face you want to insert.</p>";
			// These two crop screen predicates differ only in the recent face count, zero versus
			// more than zero. Exactly one of them applies while a composition exists and no
			// original face image is on disk.
			TutorialCropScreenEmpty = new Tutorial (txt, () => {
				return SharedStaticMemory.CurrentComposition != null && 
					!System.IO.File.Exists (Composition.IMG_FACE_ORIG_URI) && 
					Composition.GetRecentFaces ().Count == 0;
			});
			TutorialCropScreenEmpty.HidesWithTap = false;
			TutorialCropScreenEmpty.Arrow = ArrowPosition.ToolbarBottomCenter;
			
			
			txt = @"<p>Tap the <b>Select Image</b> button and pick<br/>" +
				"an image that contain the face<br/>" +
				"you want to insert.</p>" +
				"<p>or</p>" +
				"<p>Pick a face from the <b>recent faces toolbar</b> on the left<br/>" +
				"(only visible in landscape mode).</p>";
			TutorialCropScreenEmptyWithRecentFaces = new Tutorial (txt, () => {
				return SharedStaticMemory.CurrentComposition != null && 
					!System.IO.File.Exists (Composition.IMG_FACE_ORIG_URI) && 
					Composition.GetRecentFaces ().Count > 0;
				
			});
			TutorialCropScreenEmptyWithRecentFaces.HidesWithTap = true;
			TutorialCropScreenEmptyWithRecentFaces.Arrow = ArrowPosition.None;
			
			
			txt = @"<h1>Align the face</h1>" +
					"<p>in this image with the mask on top.</p>" +
					"<p>Tip for best results:<br/>" +
					"Make sure the mask only covers parts of the face<br/>" +
					"and does not include any background.</p>" +
					"<p>   &bull; use <b>1 finger to pan</b><br/>" +
					"   &bull; use <b>2 fingers to zoom and rotate</b></p><br/>" +
					"<p>Tap the <b>Done</b> button to continue.</p>";
			// True once the original face image file exists but no face has yet been inserted into
			// the composition.
			TutorialCropScreenCropFace = new Tutorial (txt, () => {
				return SharedStaticMemory.CurrentComposition != null && 
					System.IO.File.Exists (Composition.IMG_FACE_ORIG_URI) && 
					!SharedStaticMemory.CurrentComposition.InsertedAtLeastOneFace;
			});
			TutorialCropScreenCropFace.HidesWithTap = true;
			TutorialCropScreenCropFace.Arrow = ArrowPosition.None;
			
			
			txt = @"<h1>Align the face</h1>" +
				"<p> you want to replace in this image with the face on top.</p><br/>" +
				"<p>   &bull; use <b>1 finger to pan</b><br/>" +
				"   &bull; use <b>2 fingers to zoom and rotate</b></p><br/>" +
				"<p>Tap the <b>Done</b> to view the resulting image.</p>" +
				"<p>Don't worry: You can undo the changes you've made later.</p>";
			// Uses the same condition as TutorialMainScreenInsertFace.
			TutorialPositionScreen = new Tutorial (txt, () => {
				return SharedStaticMemory.CurrentComposition != null && 
					!SharedStaticMemory.CurrentComposition.InsertedAtLeastOneFace;
			});
			TutorialPositionScreen.HidesWithTap = true;
			TutorialPositionScreen.Arrow = ArrowPosition.None;
			#endregion tutorials
		}

		
	}
}
