// Stand-in for what Android's system and launcher do for one app, driven by tests and by stubs/Device: boots a
// device folder, launches the app's MainLauncher activity, runs the activity lifecycle and the UI thread's
// queue, passes taps, touches and back presses to the screen, plays the other apps (gallery, camera, browser,
// mail) and keeps what the screen shows (the newest SurfaceView frame, toasts, intents sent to other apps).
// The thread that calls a method of the host is the UI thread while the call lasts: posts (RunOnUiThread from
// other threads, StartActivity, Finish) wait in the queue until a call runs them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Provider;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Android.App
{
	public sealed class DeviceHost
	{
		readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action> ();
		readonly List<Activity> activities = new List<Activity> ();
		readonly List<string> toasts = new List<string> ();
		readonly List<Intent> sentIntents = new List<Intent> ();
		readonly Stopwatch uptime = Stopwatch.StartNew ();
		int uiThread = -1;
		PopupMenu menu;
		(string name, Intent intent, Activity caller, int requestCode)? other;

		/// <summary>Boots the device folder (made if missing): sdcard/ is the external storage, data/files the home
		/// and personal folder, data/cache the temp folder; the host becomes Current and the application context is set.</summary>
		public DeviceHost (string deviceDir)
		{
			DeviceDir = System.IO.Path.GetFullPath (deviceDir);
			foreach (var (variable, dir) in new [] { ("EXTERNAL_STORAGE", "sdcard"), ("HOME", "data/files"), ("TMPDIR", "data/cache"), ("XDG_CONFIG_HOME", "data/config") }) {
				var path = System.IO.Path.Combine (DeviceDir, dir);
				Directory.CreateDirectory (path);
				System.Environment.SetEnvironmentVariable (variable, path);
			}
			// .NET takes the personal folder from the XDG documents folder (HOME alone gives none), so that names data/files.
			File.WriteAllText (System.IO.Path.Combine (DeviceDir, "data/config/user-dirs.dirs"),
				"XDG_DOCUMENTS_DIR=\"" + System.IO.Path.Combine (DeviceDir, "data/files") + "\"\n");
			PackageManager = new PackageManager (this);
			Current = this;
			Application.Context = new Application ();
		}

		public static DeviceHost Current { get; private set; }

		public string DeviceDir { get; }

		/// <summary>The app assembly launched.</summary>
		public Assembly App { get; private set; }

		internal PackageManager PackageManager { get; }

		/// <summary>The app's topmost activity (under another app while one is open), or null when it has finished.</summary>
		public Activity Activity {
			get { lock (activities) return activities.LastOrDefault (); }
		}

		/// <summary>"gallery", "camera", "browser" or "mail" while that stand-in app covers the app, else null.</summary>
		public string OtherApp => other?.name;

		public IReadOnlyList<string> Toasts {
			get { lock (toasts) return toasts.ToArray (); }
		}

		/// <summary>Every intent the app sent to another app, oldest first (for a chooser, the intent chosen for).</summary>
		public IReadOnlyList<Intent> SentIntents {
			get { lock (sentIntents) return sentIntents.ToArray (); }
		}

		public event Action<string> ToastShown;
		public event Action<Intent> IntentSent;

		/// <summary>Starts the app's [Activity(MainLauncher = true)] class: create, start, resume.</summary>
		public Activity Launch (Assembly app)
		{
			App = app;
			var main = app.GetTypes ().FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract && t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true)
				?? throw new InvalidOperationException (app.GetName ().Name + " has no [Activity(MainLauncher = true)] class");
			Drive (() => Post (() => StartOwn (main, null)));
			return Activity;
		}

		/// <summary>The view with this Resource.Id name in the app's topmost activity, or null if it has none.</summary>
		public View Find (string id)
		{
			var activity = Activity;
			if (activity == null)
				return null;
			var res = AppResources.Of (activity.GetType ().Assembly);
			if (!res.HasId (id))
				throw new ArgumentException ("No id " + id + " in Resource.Id", nameof (id));
			return activity.FindViewById (res.Id (id));
		}

		/// <summary>The shown text view or button with exactly this text in the app's topmost activity (the topmost such), or null.</summary>
		public View FindByText (string text)
		{
			return Shown<TextView> ().LastOrDefault (v => v.Text == text);
		}

		public void Tap (string id)
		{
			Tap (Find (id) ?? throw new ArgumentException ("No view " + id + " on the screen", nameof (id)));
		}

		/// <summary>A finger down and up at the view's centre: whatever is on top there takes it, as on a device.</summary>
		public void Tap (View view)
		{
			if (view == null)
				throw new ArgumentNullException (nameof (view));
			Drive (() => {
				if (menu != null || other != null) {
					TouchOutside ();
					return;
				}
				if (!view.IsShown || view.Decor.Activity != Activity)
					throw new InvalidOperationException ("The view is not shown on the screen");
				view.ScreenOrigin (out int x, out int y);
				Touch (new [] { new [] { x + view.Width / 2f, y + view.Height / 2f } });
			});
		}

		/// <summary>Taps the item with this Resource.Id name in the popup menu that is open.</summary>
		public void TapMenuItem (string id)
		{
			Drive (() => {
				var m = menu ?? throw new InvalidOperationException ("No menu is open");
				var item = m.Items.FirstOrDefault (i => i.ItemId == AppResources.Of (App).Id (id))
					?? throw new ArgumentException ("The open menu has no item " + id, nameof (id));
				menu = null;
				m.PerformItemClick (item);
			});
		}

		/// <summary>Taps the item at this position of the grid with this Resource.Id name.</summary>
		public void TapItem (string gridId, int position)
		{
			var grid = Find (gridId) as AdapterView ?? throw new ArgumentException ("No grid " + gridId + " on the screen", nameof (gridId));
			Tap (grid.GetChildAt (position) ?? throw new ArgumentOutOfRangeException (nameof (position), gridId + " has " + grid.ChildCount + " items"));
		}

		/// <summary>One finger from (x1, y1) to (x2, y2), in screen pixels.</summary>
		public void Drag (float x1, float y1, float x2, float y2)
		{
			Gesture (Steps (t => new [] { x1 + (x2 - x1) * t, y1 + (y2 - y1) * t }));
		}

		/// <summary>Two fingers on a horizontal line through (x, y), from d1 to d2 pixels apart.</summary>
		public void Pinch (float x, float y, float d1, float d2)
		{
			Gesture (Steps (t => {
				float half = (d1 + (d2 - d1) * t) / 2;
				return new [] { x - half, y, x + half, y };
			}));
		}

		/// <summary>Two fingers 200 pixels apart around (x, y), turned by the degrees, counter-clockwise on screen when positive.</summary>
		public void Twist (float x, float y, float degrees)
		{
			Gesture (Steps (t => {
				double a = degrees * t * Math.PI / 180;
				float dx = (float)(100 * Math.Cos (a)), dy = (float)(100 * Math.Sin (a));
				return new [] { x - dx, y + dy, x + dx, y - dy };
			}));
		}

		static float [] [] Steps (Func<float, float []> at)
		{
			return Enumerable.Range (0, 11).Select (i => at (i / 10f)).ToArray ();
		}

		/// <summary>Fingers put down at the first frame's points (x0, y0, x1, y1, ...), moved through the others, lifted at the last.</summary>
		public void Gesture (params float [] [] frames)
		{
			Drive (() => {
				if (menu != null || other != null)
					TouchOutside ();
				else
					Touch (frames);
			});
		}

		public void Back ()
		{
			Drive (() => {
				if (menu != null)
					menu = null;
				else if (other != null)
					CloseOtherApp (Result.Canceled, null);
				else
					Activity?.OnBackPressed ();
			});
		}

		/// <summary>The user goes to the launcher: the app's topmost activity pauses and stops (it is not destroyed).</summary>
		public void Home ()
		{
			Drive (() => {
				menu = null;
				if (other == null)
					Activity?.MoveTo (Activity.State.Stopped);
			});
		}

		/// <summary>The system kills the app's process while another app is on screen: each activity is made anew, to be
		/// created from its saved state when it comes back. Resetting the app's statics is the caller's part.</summary>
		public void KillApp ()
		{
			Drive (() => {
				var (name, intent, caller, requestCode) = other ?? throw new InvalidOperationException ("No other app is open");
				lock (activities)
					for (int i = 0; i < activities.Count; i++) {
						var fresh = (Activity)Activator.CreateInstance (activities [i].GetType ());
						fresh.Host = this;
						fresh.SavedState = activities [i].SavedState;
						if (activities [i] == caller)
							caller = fresh;
						activities [i] = fresh;
					}
				other = (name, intent, caller, requestCode);
			});
		}

		/// <summary>Answers the gallery with a content:// Uri of the file, or the camera by copying the file to its EXTRA_OUTPUT.</summary>
		public void Pick (string file)
		{
			Drive (() => {
				if (!File.Exists (file))
					throw new FileNotFoundException ("No such file", file);
				if (other?.name == "gallery") {
					CloseOtherApp (Result.Ok, new Intent { Data = ContentResolver.ContentUriOf (file) });
				} else if (other?.name == "camera") {
					var output = other.Value.intent.GetParcelableExtra (MediaStore.ExtraOutput) as Android.Net.Uri
						?? throw new InvalidOperationException ("The camera was not given an EXTRA_OUTPUT");
					File.Copy (file, output.Path, true);
					CloseOtherApp (Result.Ok, null);
				} else
					throw new InvalidOperationException ("Neither the gallery nor the camera is open");
			});
		}

		/// <summary>Leaves the other app that is open without an answer.</summary>
		public void Cancel ()
		{
			Drive (() => CloseOtherApp (Result.Canceled, null));
		}

		/// <summary>Lets the app run for the time, the UI thread's queue running.</summary>
		public void Wait (int ms)
		{
			WaitFor (() => false, ms);
		}

		/// <summary>Runs the UI thread's queue until the condition holds (true) or the time is up (false).</summary>
		public bool WaitFor (Func<bool> condition, int timeoutMs)
		{
			bool met = false;
			Drive (() => {
				var end = uptime.ElapsedMilliseconds + timeoutMs;
				while (!(met = condition ()) && uptime.ElapsedMilliseconds < end) {
					Thread.Sleep (5);
					Pump ();
				}
			});
			return met;
		}

		/// <summary>Writes the screen's picture to the file as PNG: the newest frame posted to a SurfaceView shown in the
		/// app's topmost activity, else the bitmap of the largest ImageView shown; false when there is neither.</summary>
		public bool Shot (string file)
		{
			var bitmap = Shown<SurfaceView> ().Where (s => s.Frame != null).OrderByDescending (s => s.FrameNumber).FirstOrDefault ()?.Frame
				?? Shown<ImageView> ().Where (v => v.Bitmap != null && !v.Bitmap.IsRecycled).OrderByDescending (v => v.Width * v.Height).FirstOrDefault ()?.Bitmap;
			if (bitmap == null)
				return false;
			using (var stream = File.Create (file))
				bitmap.Compress (Bitmap.CompressFormat.Png, 100, stream);
			return true;
		}

		/// <summary>The screen as text: the activity (or other app), each view with its id, visibility, enabled state and text, the open menu.</summary>
		public string Show ()
		{
			var text = new StringBuilder ();
			var activity = Activity;
			if (other != null)
				text.AppendLine (other.Value.name + ": " + other.Value.intent);
			if (activity == null)
				return text.AppendLine ("(the app has finished)").ToString ();
			text.AppendLine (activity.GetType ().Name + (other != null ? " (stopped under the " + other.Value.name + ")" : ""));
			var res = AppResources.Of (activity.GetType ().Assembly);
			void Describe (View v, int depth)
			{
				text.Append (' ', depth * 2).Append (v.GetType ().Name).Append (' ').Append (res.IdName (v.Id) ?? "-")
					.Append (' ').Append (v.Visibility.ToString ().ToLowerInvariant ());
				if (!v.Enabled)
					text.Append (" disabled");
				if (v is TextView t && t.Text.Length > 0)
					text.Append (" \"").Append (t.Text.Replace ("\n", "\\n")).Append ('"');
				if (v is ImageView i && i.Bitmap != null)
					text.Append (" bitmap ").Append (i.Bitmap.IsRecycled ? "recycled" : i.Bitmap.Width + "x" + i.Bitmap.Height);
				if (v is ICheckable c && c.Checked)
					text.Append (" checked");
				if (v.Animation is RotateAnimation r && r.HasStarted)
					text.Append (" turning");
				text.AppendLine ();
				if (v is ViewGroup g && v.Visibility != ViewStates.Gone)
					foreach (var child in g.Children)
						Describe (child, depth + 1);
			}
			foreach (var v in activity.Decor.Children)
				Describe (v, 1);
			if (menu != null)
				text.AppendLine ("menu: " + string.Join (", ", menu.Items.Select (i => res.IdName (i.ItemId) + " \"" + ((MenuItem)i).Title + "\"")));
			return text.ToString ();
		}

		IEnumerable<T> Shown<T> () where T : View
		{
			var activity = Activity;
			if (activity == null || other != null)
				return Enumerable.Empty<T> ();
			IEnumerable<View> All (View v) => v is ViewGroup g ? new [] { v }.Concat (g.Children.ToArray ().SelectMany (All)) : new [] { v };
			return All (activity.Decor).OfType<T> ().Where (v => v.IsShown);
		}

		// The UI thread's queue.

		void Drive (Action action)
		{
			int outer = uiThread;
			uiThread = System.Environment.CurrentManagedThreadId;
			try {
				Pump ();
				action ();
				Pump ();
			} finally {
				uiThread = outer;
			}
		}

		void Pump ()
		{
			while (queue.TryDequeue (out var action))
				action ();
		}

		internal void Post (Action action)
		{
			queue.Enqueue (action);
		}

		internal void RunOnUiThread (Action action)
		{
			if (System.Environment.CurrentManagedThreadId == uiThread)
				action ();
			else
				Post (action);
		}

		// Touches.

		void Touch (float [] [] frames)
		{
			var decor = Activity?.Decor ?? throw new InvalidOperationException ("The app has finished");
			int fingers = frames [0].Length / 2;
			void Send (MotionEventActions action, float [] at, int count)
			{
				var ids = Enumerable.Range (0, count).ToArray ();
				decor.DispatchTouchEvent (new MotionEvent (action, ids, ids.Select (i => at [2 * i]).ToArray (), ids.Select (i => at [2 * i + 1]).ToArray ()));
			}
			Send (MotionEventActions.Down, frames [0], 1);
			for (int i = 1; i < fingers; i++)
				Send (MotionEventActions.PointerDown | (MotionEventActions)(i << 8), frames [0], i + 1);
			foreach (var frame in frames.Skip (1))
				Send (MotionEventActions.Move, frame, fingers);
			var last = frames [frames.Length - 1];
			for (int i = fingers - 1; i > 0; i--)
				Send (MotionEventActions.PointerUp | (MotionEventActions)(i << 8), last, i + 1);
			Send (MotionEventActions.Up, last, 1);
		}

		/// <summary>A touch off an open popup menu closes it; another app on screen does not pass touches to this one.</summary>
		void TouchOutside ()
		{
			if (menu != null)
				menu = null;
			else
				throw new InvalidOperationException ("The " + other.Value.name + " is on the screen, not the app");
		}

		internal void ShowMenu (PopupMenu popup)
		{
			menu = popup;
		}

		internal void ShowToast (Toast toast)
		{
			lock (toasts)
				toasts.Add (toast.Text);
			ToastShown?.Invoke (toast.Text);
		}

		// Activities and apps.

		internal ComponentName Resolve (Intent intent)
		{
			return intent.Component != null || OtherAppFor (intent) != null ? new ComponentName () : null;
		}

		static string OtherAppFor (Intent intent)
		{
			switch (intent.Action) {
			case Intent.ActionPick:
				return "gallery";
			case MediaStore.ActionImageCapture:
				return "camera";
			case Intent.ActionView:
				return intent.Data?.Scheme == "http" || intent.Data?.Scheme == "https" ? "browser" : null;
			case Intent.ActionSend:
				return "mail";
			case Intent.ActionChooser:
				return intent.GetParcelableExtra (Intent.ExtraIntent) is Intent target ? OtherAppFor (target) : null;
			default:
				return null;
			}
		}

		internal void StartActivity (Activity caller, Intent intent, int requestCode)
		{
			if (Resolve (intent) == null)
				throw new ActivityNotFoundException ("No Activity found to handle " + intent);
			var target = intent.Action == Intent.ActionChooser ? (Intent)intent.GetParcelableExtra (Intent.ExtraIntent) : intent;
			Post (() => {
				if (target.Component != null)
					StartOwn (target.Component, caller);
				else
					OpenOtherApp (OtherAppFor (target), target, caller, requestCode);
			});
		}

		/// <summary>The caller pauses, the new activity is created, started and resumed, then the caller stops (or is destroyed when finishing).</summary>
		void StartOwn (Type type, Activity caller)
		{
			menu = null;
			if (caller?.LifecycleState == Activity.State.Resumed)
				caller.MoveTo (Activity.State.Paused);
			var activity = (Activity)Activator.CreateInstance (type);
			activity.Host = this;
			lock (activities)
				activities.Add (activity);
			activity.MoveTo (Activity.State.Resumed);
			if (caller != null)
				Leave (caller);
		}

		void Leave (Activity activity)
		{
			if (!activity.IsFinishing) {
				activity.MoveTo (Activity.State.Stopped);
				return;
			}
			lock (activities)
				activities.Remove (activity);
			activity.MoveTo (Activity.State.Destroyed);
		}

		/// <summary>The caller saves its state and stops while the other app is on screen.</summary>
		void OpenOtherApp (string name, Intent intent, Activity caller, int requestCode)
		{
			lock (sentIntents)
				sentIntents.Add (intent);
			menu = null;
			other = (name, intent, caller, requestCode);
			IntentSent?.Invoke (intent);
			caller.MoveTo (Activity.State.Stopped);
		}

		/// <summary>The other app goes; its caller restarts and gets the answer (if it asked for one) before it resumes.</summary>
		void CloseOtherApp (Result result, Intent data)
		{
			var (_, _, caller, requestCode) = other ?? throw new InvalidOperationException ("No other app is open");
			other = null;
			if (caller.LifecycleState == Activity.State.Destroyed)
				return;
			caller.MoveTo (Activity.State.Started);
			if (requestCode >= 0)
				caller.DeliverResult (requestCode, result, data);
			caller.MoveTo (Activity.State.Resumed);
		}

		/// <summary>A finishing activity on top pauses, the one under it comes back, then it stops and is destroyed.</summary>
		internal void FinishActivity (Activity activity)
		{
			if (activity.LifecycleState == Activity.State.Destroyed)
				return;
			menu = null;
			if (activity.LifecycleState == Activity.State.Resumed)
				activity.MoveTo (Activity.State.Paused);
			bool onTop = activity == Activity && other == null;
			lock (activities)
				activities.Remove (activity);
			if (onTop && Activity != null)
				Activity.MoveTo (Activity.State.Resumed);
			activity.MoveTo (Activity.State.Destroyed);
		}
	}
}
