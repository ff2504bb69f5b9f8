// Stand-in for Android.App.Activity of Mono.Android: the lifecycle hooks that DeviceHost runs, the window
// with its content views, and the ways an activity reaches the system (other activities and apps, results,
// the UI thread, the display, the package manager).
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Label { get; set; }
		public string Theme { get; set; }
	}

	public enum Result { Canceled = 0, Ok = -1 }

	public partial class Activity
	{
		internal enum State { New, Created, Started, Resumed, Paused, Stopped, Destroyed }

		DecorView decor;

		internal DeviceHost Host { get; set; }
		internal State LifecycleState { get; private set; }
		internal bool IsFinishing { get; private set; }

		/// <summary>What OnSaveInstanceState wrote when it last stopped; OnCreate gets it when the activity is made anew.</summary>
		internal Bundle SavedState { get; set; }

		/// <summary>Its window is on screen: started and not yet stopped.</summary>
		internal bool IsVisible => LifecycleState == State.Started || LifecycleState == State.Resumed || LifecycleState == State.Paused;

		internal DecorView Decor => decor ??= new DecorView (this);

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnWindowAttributesChanged (WindowManagerLayoutParams @params)
		{
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		/// <summary>Runs the hooks in Android's order until the activity is in the given state (onPause, onRestart and
		/// onDestroy are left out: no screen of the app overrides them).</summary>
		internal void MoveTo (State target)
		{
			while (LifecycleState != target) {
				switch (LifecycleState) {
				case State.New:
					OnCreate (SavedState);
					LifecycleState = State.Created;
					break;
				case State.Created:
					OnStart ();
					LifecycleState = State.Started;
					break;
				case State.Started:
					if (target == State.Resumed)
						OnResume ();
					else
						OnStop ();
					LifecycleState = target == State.Resumed ? State.Resumed : State.Stopped;
					break;
				case State.Resumed:
					LifecycleState = State.Paused;
					break;
				case State.Paused:
					if (target == State.Resumed) {
						OnResume ();
						LifecycleState = State.Resumed;
						break;
					}
					if (!IsFinishing)
						OnSaveInstanceState (SavedState = new Bundle ());
					OnStop ();
					LifecycleState = State.Stopped;
					break;
				case State.Stopped:
					if (target == State.Destroyed) {
						LifecycleState = State.Destroyed;
						break;
					}
					OnStart ();
					LifecycleState = State.Started;
					break;
				default:
					return;
				}
			}
		}

		internal void DeliverResult (int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult (requestCode, resultCode, data);
		}

		public void SetContentView (int layoutResID)
		{
			var content = Inflater.Inflate (this, layoutResID, Decor);
			Decor.RemoveAllViews ();
			Decor.AddView (content, content.LayoutParameters);
		}

		public void AddContentView (View view, ViewGroup.LayoutParams @params)
		{
			Decor.AddView (view, @params);
		}

		public View FindViewById (int id)
		{
			return id == View.NoId ? null : Decor.Find (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		public void StartActivity (Intent intent)
		{
			StartActivityForResult (intent, -1);
		}

		/// <summary>Throws ActivityNotFoundException at once when no app handles the intent; the start follows the current event.</summary>
		public void StartActivityForResult (Intent intent, int requestCode)
		{
			Host.StartActivity (this, intent, requestCode);
		}

		public void Finish ()
		{
			IsFinishing = true;
			Host.Post (() => Host.FinishActivity (this));
		}

		public void RunOnUiThread (Action action)
		{
			Host.RunOnUiThread (action);
		}

		public IWindowManager WindowManager { get; } = new DisplayWindowManager ();

		public PackageManager PackageManager => Host.PackageManager;

		public Context BaseContext => Application.Context;

		sealed class DisplayWindowManager : Java.Lang.Object, IWindowManager
		{
			public Display DefaultDisplay => Display.Default;
		}

		/// <summary>The root of the activity's window: the whole screen, holding the content views.</summary>
		internal sealed class DecorView : FrameLayout
		{
			internal DecorView (Activity activity) : base (activity)
			{
				Activity = activity;
			}

			internal Activity Activity { get; }

			internal void LayoutWindow ()
			{
				Layout (0, 0, Display.ScreenWidth, Display.ScreenHeight);
			}
		}
	}
}
