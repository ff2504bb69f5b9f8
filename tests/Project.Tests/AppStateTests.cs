/*
 * Tests of the app's shared static state on disk: Composition's undo and redo history and its
 * recent faces, FriendBlenderConfig's JSON save and load and its legal notes file, the trial
 * period of AndroidTrialVersion, and which tutorials show for a given composition state. The tests
 * write short version text into the composition's final file through Final, call Composition's
 * methods, then read the file back to see which version it holds. Settings changed on
 * SharedStaticMemory.Cfg are reset in finally blocks because the config is static and shared by
 * every test in the collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text;
using FriendBlender;
using Newtonsoft.Json;
using Torlalor.Droid;
using Xunit;

namespace Project.Tests
{
	/// <summary>The app's static state (SharedStaticMemory, the config, its folders): one test at a time.</summary>
	[CollectionDefinition ("App state", DisableParallelization = true)]
	public class AppStateCollection
	{
	}

	[Collection ("App state")]
	public class AppStateTests
	{
		/// <summary>
		/// Writes the final file only when given content, and always returns its current text, so
		/// short text such as "v1" marks each version.
		/// </summary>
		static string Final (string content = null)
		{
			if (content != null)
				File.WriteAllText (Composition.IMG_COMP_FINAL_URI, content);
			return File.ReadAllText (Composition.IMG_COMP_FINAL_URI);
		}

		[Fact]
		public void UndoAndRedo_RoundTrip_AndANewEditClearsRedoWhileRedoKeepsTheRest ()
		{
			var c = new Composition ();
			Assert.False (c.CanUndo () || c.CanRedo ());
			Final ("v0");
			// CompositionWillChange is called before each edit, so the current final file (v0,
			// then v1) goes into the undo history; v2 exists only in the final file.
			c.CompositionWillChange ();
			Final ("v1");
			c.CompositionWillChange ();
			Final ("v2");

			// Undo is expected to restore the previous saved version and make the current one
			// redoable.
			c.Undo ();
			Assert.Equal ("v1", Final ());
			c.Undo ();
			Assert.Equal ("v0", Final ());
			Assert.False (c.CanUndo ());
			c.Redo ();
			Assert.Equal ("v1", Final ());
			Assert.True (c.CanUndo () && c.CanRedo ());
			c.Redo ();
			Assert.Equal ("v2", Final ());
			Assert.False (c.CanRedo ());
			c.Undo ();
			Assert.Equal ("v1", Final ());

			// A new edit after an undo is expected to discard the redo history.
			c.CompositionWillChange ();
			Assert.False (c.CanRedo ());
		}

		[Fact]
		public void UndoLevelCap_ReusesTheOldestFile ()
		{
			var c = new Composition ();
			// With a cap of 2, three saves (v0, v1, v2) are expected to leave only two files in
			// the undo folder, so two undos reach v1 and no third undo is possible.
			SharedStaticMemory.Cfg.NumberOfUndoLevels = 2;
			try {
				foreach (var version in new[] { "v0", "v1", "v2" }) {
					Final (version);
					c.CompositionWillChange ();
				}
				Final ("v3");

				var undoFolder = Path.Combine (Path.GetTempPath (), SharedStaticMemory.MAIN_FOLDER, "undo");
				Assert.Equal (2, Directory.GetFiles (undoFolder).Length);
				c.Undo ();
				Assert.Equal ("v2", Final ());
				c.Undo ();
				Assert.Equal ("v1", Final ());
				Assert.False (c.CanUndo ());

				// After the wrap: undo, a new edit, the history back, then forth again through a redo's undo.
				foreach (var version in new[] { "v1", "v2" }) {
					c.CompositionWillChange ();
					Final (version);
				}
				c.CompositionWillChange ();
				Final ("v3");
				c.Undo ();
				c.CompositionWillChange ();
				Final ("v4");
				// The history is now expected to hold v1 and v2 beneath the current v4: two undos
				// reach v1, the redo, undo and redo steps come back to v2, and a last redo
				// restores v4.
				c.Undo ();
				Assert.Equal ("v2", Final ());
				c.Undo ();
				Assert.Equal ("v1", Final ());
				c.Redo ();
				c.Undo ();
				c.Redo ();
				Assert.Equal ("v2", Final ());
				c.Redo ();
				Assert.Equal ("v4", Final ());
			} finally {
				// Reset from a fresh config object, so later tests in the collection see the
				// default cap.
				SharedStaticMemory.Cfg.NumberOfUndoLevels = new FriendBlenderConfig ().NumberOfUndoLevels;
			}
		}

		[Fact]
		public void RecentFaces_AreCappedAndListedNewestFirst ()
		{
			var c = new Composition ();
			// Recent faces left by earlier tests are deleted so the count starts at zero.
			foreach (var old in Composition.GetRecentFaces ())
				File.Delete (old);
			SharedStaticMemory.Cfg.NumberOfRecentFaces = 3;
			try {
				string newest = null;
				for (int i = 0; i < 5; i++) {
					File.WriteAllText (Composition.IMG_FACE_CROP_URI, "face" + i);
					var before = Composition.GetRecentFaces ();
					c.SaveFaceCropToRecent ();
					// Except followed by Single expects exactly one new file per save, and that
					// file is the newest.
					newest = Composition.GetRecentFaces ().Except (before).Single ();
					System.Threading.Thread.Sleep (2);
				}
				var recent = Composition.GetRecentFaces ();
				Assert.Equal (3, recent.Count);
				Assert.Equal (newest, recent [0]);
				// With a cap of 3, only the last three of five saves remain, newest first; the
				// newest is expected in the file whose name ends in mask1.jpg.
				Assert.Equal (new[] { "face4", "face3", "face2" }, recent.Select (File.ReadAllText));
				Assert.Matches (@"mask1\.jpg$", newest);
			} finally {
				SharedStaticMemory.Cfg.NumberOfRecentFaces = new FriendBlenderConfig ().NumberOfRecentFaces;
			}
		}

		/// <summary>Runs FriendBlenderConfig's static constructor as a new start of the app does (fresh statics).</summary>
		static void StartAppAgain ()
		{
			// A collectible AssemblyLoadContext loads a second copy of the app assembly, whose
			// statics start fresh; running its static constructor leaves the copy the tests use
			// untouched, and Unload lets the second copy be collected.
			var context = new AssemblyLoadContext ("app started again", true);
			var app = context.LoadFromAssemblyPath (typeof (FriendBlenderConfig).Assembly.Location);
			RuntimeHelpers.RunClassConstructor (app.GetType (typeof (FriendBlenderConfig).FullName).TypeHandle);
			context.Unload ();
		}

		[Fact]
		public void Config_SavesAndLoads_AMissingPropertyKeepsItsDefault_AndLegalNotesAreWrittenOnce ()
		{
			var folder = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), SharedStaticMemory.MAIN_FOLDER);
			var file = Path.Combine (folder, "config.json");
			try {
				new FriendBlenderConfig { NumberOfRecentFaces = 4, NumberOfUndoLevels = 7, TutorialsVisible = false }.Save ();
				var loaded = FriendBlenderConfig.Load ();
				Assert.Equal ((4, 7, false), (loaded.NumberOfRecentFaces, loaded.NumberOfUndoLevels, loaded.TutorialsVisible));

				// A file with a single property: the others are expected to keep their defaults, 5
				// undo levels and visible tutorials.
				File.WriteAllText (file, "{\"NumberOfRecentFaces\": 2}");
				loaded = FriendBlenderConfig.Load ();
				Assert.Equal ((2, 5, true), (loaded.NumberOfRecentFaces, loaded.NumberOfUndoLevels, loaded.TutorialsVisible));
			} finally {
				// Deleted in the finally block so later loads fall back to the defaults.
				File.Delete (file);
			}

			var legalNotes = Path.Combine (folder, "LegalNotes.txt");
			// The legal notes file is expected to exist already, written when the config class
			// first started.
			Assert.Contains ("Newtonsoft.Json", File.ReadAllText (legalNotes));
			File.WriteAllText (legalNotes, "kept");
			// On a new start an existing file is left as it is, and a missing one is written again
			// from the embedded resource.
			StartAppAgain ();
			Assert.Equal ("kept", File.ReadAllText (legalNotes));
			File.Delete (legalNotes);
			StartAppAgain ();
			Assert.Equal (EmbeddedResources.ResourceLoader.GetEmbeddedResourceString ("LegalNotes.txt"), File.ReadAllText (legalNotes));
		}

		[Fact]
		public void Trial_IsActiveInItsPeriod_ExpiresAfterIt_RestartsOncePerFurtherPeriod_AndSurvivesBase64Json ()
		{
			var fresh = new AndroidTrialVersion (24, 2);
			Assert.True (fresh.IsActive);
			var copy = AndroidTrialVersion.FromBase64Json (fresh.ToBase64Json ());
			// The base64 JSON round trip must keep ValidUnitl and both flags.
			Assert.Equal ((fresh.ValidUnitl, true, true), (copy.ValidUnitl, copy.IsActive, copy.CanRestartTrial));

			// Started 25 hours ago with 24-hour periods, so the first period is over. With 3
			// periods and the current one at 1, two restarts succeed and a third fails.
			var json = JsonConvert.SerializeObject (new {
				trialPeriodHours = 24.0, numberOfTrialPeriods = 3,
				trialStartedAt = DateTime.UtcNow.AddHours (-25), currentTrialPeriod = 1
			});
			var expired = AndroidTrialVersion.FromBase64Json (Convert.ToBase64String (Encoding.UTF8.GetBytes (json)));
			Assert.False (expired.IsActive);
			Assert.True (expired.TryRestartTrial ());
			Assert.True (expired.IsActive);
			Assert.True (expired.TryRestartTrial ());
			Assert.False (expired.CanRestartTrial);
			Assert.False (expired.TryRestartTrial ());
		}

		[Fact]
		public void Tutorials_FollowTheCompositionState ()
		{
			var tutorials = new[] {
				SharedStaticMemory.TutorialMainScreenEmpty, SharedStaticMemory.TutorialMainScreenInsertFace,
				SharedStaticMemory.TutorialMainScreenExport, SharedStaticMemory.TutorialCropScreenEmpty,
				SharedStaticMemory.TutorialCropScreenEmptyWithRecentFaces, SharedStaticMemory.TutorialCropScreenCropFace,
				SharedStaticMemory.TutorialPositionScreen
			};
			// Encodes each tutorial's Visible flag as one character in array order: "1000000"
			// means only the empty main screen tutorial shows.
			Func<string> visible = () => string.Concat (tutorials.Select (t => t.Visible ? "1" : "0"));
			// IsHidden is cleared so that only the composition state decides what shows.
			foreach (var t in tutorials)
				t.IsHidden = false;
			try {
				SharedStaticMemory.CurrentComposition = null;
				Assert.Equal ("1000000", visible ());

				SharedStaticMemory.CurrentComposition = new Composition ();
				foreach (var old in Composition.GetRecentFaces ())
					File.Delete (old);
				// With a composition but no recent faces and no face: the main screen insert-face,
				// crop screen empty and position screen tutorials show.
				Assert.Equal ("0101001", visible ());
				// A file at the recent-face path, with both placeholders set to 1, switches the
				// crop screen to its tutorial for when recent faces exist.
				File.WriteAllText (Composition.RECENT_FACE_CROPS_BASE_URI.Replace ("{0}", "1").Replace ("{1}", "1"), "face");
				Assert.Equal ("0100101", visible ());
				// With an original face image present, the crop-face tutorial shows instead.
				File.WriteAllText (Composition.IMG_FACE_ORIG_URI, "face");
				Assert.Equal ("0100011", visible ());

				// Once a face has been inserted, only the export tutorial shows.
				SharedStaticMemory.CurrentComposition.InsertedAtLeastOneFace = true;
				Assert.Equal ("0010000", visible ());
			} finally {
				SharedStaticMemory.CurrentComposition = null;
				foreach (var old in Composition.GetRecentFaces ())
					File.Delete (old);
			}
		}
	}
}
