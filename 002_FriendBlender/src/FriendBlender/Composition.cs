/*
 * Keeps the state of one face-on-background composition (crop and placement transforms, mirroring,
 * chosen mask) and manages its working images in a temp folder. The static constructor creates the
 * folders, and each new instance deletes the previous working images and all undo and redo
 * snapshots. CompositionWillChange must run before the final composite is overwritten; Undo then
 * parks the current image in the redo folder and restores the latest snapshot, and Redo snapshots
 * the current image again before restoring. Saved face crops become timestamped recent files,
 * trimmed to a configured count.
 */
using System;
using System.Collections.Generic;
using Torlalor.x;
using System.IO;
using System.Linq;

namespace FriendBlender
{
	public class Composition
	{
		public static string IMG_FACE_ORIG_URI = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/", "tempFaceOrig.jpg");
		public static string IMG_FACE_CROP_URI = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/", "tempFaceCrop.jpg");
		/// <summary>
		/// {0} is the UTC tick count and {1} the mask as an int, so while tick strings share a
		/// length, a descending name sort puts the newest crop first.
		/// </summary>
		public static string RECENT_FACE_CROPS_BASE_URI = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/recent/", "face{0}_mask{1}.jpg");
		public static string IMG_COMP_FINAL_URI = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER + "/", "finalComp.jpg");
		public static string IMG_BG_ORIG_URI = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/", "tempBg.jpg");
		static string IMG_COMP_UNDO_PATH = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/undo/");
		/// <summary>
		/// {0} is a slot number from 0 to NumberOfUndoLevels - 1; the matching redo file uses the
		/// same number in the redo folder.
		/// </summary>
		static string IMG_COMP_UNDO_BASE_URI = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/undo/", "{0}.jpg");
		public static readonly Dictionary<FaceMasks, string> FACE_SELECTION_IMGS;

		public AffineTransformData BgPositioningTransform { set; get; }
		public bool IsFaceMirrored { set; get; }
		public AffineTransformData FaceCropTransform { set; get; }
		public FaceMasks FaceMask { get; set; }
		public bool InsertedAtLeastOneFace { get; set; }
		
		public string MaskSelectionFileName { get { return FACE_SELECTION_IMGS[FaceMask];} }
		public string MaskBlackFileName { get { 
				// Reads the mask of the shared current composition, not of this instance; any mask
				// other than Default throws.
				var cfmask = SharedStaticMemory.CurrentComposition.FaceMask; 
				if (cfmask == FaceMasks.Default) return "face-mask.png";
				throw new Exception ("mask not specified");
			}
		}
		public string MaskWhiteFileName { get { 
				var cfmask = SharedStaticMemory.CurrentComposition.FaceMask; 
				if (cfmask == FaceMasks.Default) return "face-mask-white.png";
				throw new Exception ("mask not specified");
			}
		}
		
		private string recentFaceUri;
		public string RecentFaceUri { get { return recentFaceUri; } set { recentFaceUri = value; } }
		/// <summary>
		/// Ordered oldest first, so the last entry is the one Undo restores and the first is the
		/// one recycled when full.
		/// </summary>
		List<string> undoImgPathList;
		Stack<string> redoImgPathStack;
		
		static Composition()
		{
			if (!Directory.Exists(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/")))
			{
				Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/"));
			}
			if (!Directory.Exists(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/recent/")))
			{
				Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/recent/"));
			}
			if (!Directory.Exists(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/undo/")))
			{
				Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/undo/"));
			}
			if (!Directory.Exists(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/redo/")))
			{
				Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/redo/"));
			}

			FACE_SELECTION_IMGS = new Dictionary<FaceMasks, string>();
			FACE_SELECTION_IMGS.Add(FaceMasks.Default, "face-selection.png");
		}
		
		public Composition()
		{
			FaceCropTransform = new AffineTransformData();
			BgPositioningTransform = new AffineTransformData();
			FaceMask = FaceMasks.Default;
			RecentFaceUri = null;
			InsertedAtLeastOneFace = false;
			IsFaceMirrored = false;

			// The argument only sets initial capacity; the limit is enforced in
			// CompositionWillChange.
			undoImgPathList = new List<string>(SharedStaticMemory.Cfg.NumberOfUndoLevels);
			redoImgPathStack = new Stack<string>(SharedStaticMemory.Cfg.NumberOfUndoLevels);

			if (File.Exists(IMG_FACE_ORIG_URI))
			{
				File.Delete(IMG_FACE_ORIG_URI);
			}
			if (File.Exists(IMG_FACE_CROP_URI))
			{
				File.Delete(IMG_FACE_CROP_URI);
			}
			if (File.Exists(IMG_COMP_FINAL_URI))
			{
				File.Delete(IMG_COMP_FINAL_URI);
			}
			if (File.Exists(IMG_BG_ORIG_URI))
			{
				File.Delete(IMG_BG_ORIG_URI);
			}
			
			foreach (var item in Directory.GetFiles(IMG_COMP_UNDO_PATH))
			{
				File.Delete(item);
			}
			foreach (var item in Directory.GetFiles(IMG_COMP_UNDO_PATH.Replace("undo", "redo")))
			{
				File.Delete(item);
			}
		}
		
		public void CompositionWillChange(bool isRedoing = false)
		{
			// Undo files take the lowest number that no undo entry uses, nor, while redoing, a redo
			// entry that Undo would write back to: with "0.jpg" and "2.jpg" listed the next is "1.jpg".
			// Once the list holds NumberOfUndoLevels entries, the oldest file is reused instead,
			// so at most that many undo files exist.
			var savePath = Enumerable.Range(0, SharedStaticMemory.Cfg.NumberOfUndoLevels)
				.Select(i => String.Format(IMG_COMP_UNDO_BASE_URI, i))
				.FirstOrDefault(path => !undoImgPathList.Contains(path) && !(isRedoing && redoImgPathStack.Contains(path.Replace("undo", "redo"))));
			// When full every slot is listed, so the search above returned null; with 3 levels and
			// [0, 1, 2] the oldest, 0.jpg, is overwritten and the list becomes [1, 2, 0].
			if (undoImgPathList.Count >= SharedStaticMemory.Cfg.NumberOfUndoLevels)
			{
				savePath = undoImgPathList[0];
				undoImgPathList.RemoveAt(0);
			}
			undoImgPathList.Add(savePath);
			File.Copy(IMG_COMP_FINAL_URI, savePath, true);

			// A fresh edit makes the redo history meaningless, so it is dropped; the redo files
			// stay on disk until overwritten or a new Composition clears them.
			if(!isRedoing && redoImgPathStack.Count > 0)
			{
				redoImgPathStack.Clear();
			}
		}
		
		public bool CanUndo()
		{
			return undoImgPathList.Count > 0;
		}
		public void Undo()
		{
			if (CanUndo())
			{
				var undoImgPath = undoImgPathList[undoImgPathList.Count - 1];
				undoImgPathList.RemoveAt(undoImgPathList.Count - 1);
				// The image being replaced is kept in the redo folder under the same number, so
				// Redo can bring it back.
				File.Copy(IMG_COMP_FINAL_URI, undoImgPath.Replace("undo", "redo"), true);
				redoImgPathStack.Push(undoImgPath.Replace("undo", "redo"));
				File.Copy(undoImgPath, IMG_COMP_FINAL_URI, true);
			}
		}

		public bool CanRedo()
		{
			return redoImgPathStack.Count > 0;
		}
		public void Redo()
		{
			if (CanRedo())
			{
				var redoImgPath = redoImgPathStack.Pop();
				// Runs before the copy so the current image becomes an undo snapshot; passing true
				// keeps the remaining redo entries and their slot numbers.
				CompositionWillChange (true);
				// we need to save it so we'll be able to undo changes.
				File.Copy (redoImgPath, IMG_COMP_FINAL_URI, true);
			}
		}

		public static List<string> GetRecentFaces()
		{
			var folderPath = Path.Combine(Path.GetTempPath(), SharedStaticMemory.MAIN_FOLDER+"/recent/");
			// Full paths share one folder, so this sorts by file name: newest tick first, oldest
			// last.
			var fileList = Directory.GetFiles(folderPath).OrderByDescending (item => item).ToList();
			return fileList;
		}

		public void SaveFaceCropToRecent()
		{
			var recentUri = String.Format(RECENT_FACE_CROPS_BASE_URI, DateTime.UtcNow.Ticks, (int)FaceMask);
			// Copy without overwrite throws if a crop with the same tick already exists.
			File.Copy(IMG_FACE_CROP_URI, recentUri);
			// A previously selected recent file is replaced by the new copy.
			if (RecentFaceUri != null)
			{
				File.Delete(RecentFaceUri);
				RecentFaceUri = null;
			}

			var fileList = GetRecentFaces ();
			// Only one file, the oldest, is removed per save, which keeps the count at the limit
			// when it was at most the limit before.
			if(fileList.Count > SharedStaticMemory.Cfg.NumberOfRecentFaces)
			{
				File.Delete (fileList.Last());
			}
		}
	}
}
