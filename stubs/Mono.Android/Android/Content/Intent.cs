// Stand-in for Android.Content.Intent, ComponentName and ActivityNotFoundException of Mono.Android: what an
// activity asks the system to start (an activity of the app by its class, or whichever app handles an action).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";

		readonly Bundle extras = new Bundle ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri) : this (action)
		{
			Data = uri;
		}

		public Intent (Context packageContext, System.Type type)
		{
			Component = type;
		}

		public string Action { get; set; }
		public string Type { get; private set; }
		public Android.Net.Uri Data { get; set; }

		/// <summary>The app's activity class this intent names, if it names one.</summary>
		internal System.Type Component { get; }

		public Intent SetAction (string action)
		{
			Action = action;
			return this;
		}

		public Intent SetType (string type)
		{
			Type = type;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			extras.Values [name] = value;
			return this;
		}

		public Intent PutExtra (string name, IParcelable value)
		{
			extras.Values [name] = value;
			return this;
		}

		public string GetStringExtra (string name)
		{
			return extras.Values.TryGetValue (name, out var v) ? v as string : null;
		}

		public IParcelable GetParcelableExtra (string name)
		{
			return extras.Values.TryGetValue (name, out var v) ? v as IParcelable : null;
		}

		/// <summary>The activity that would handle this intent, or null when no app on the device handles it.</summary>
		public ComponentName ResolveActivity (Android.Content.PM.PackageManager pm)
		{
			return pm.Resolve (this);
		}

		public static Intent CreateChooser (Intent target, string title)
		{
			return new Intent (ActionChooser).PutExtra (ExtraIntent, target).PutExtra (ExtraTitle, title);
		}

		public override string ToString ()
		{
			var parts = new List<string> ();
			if (Action != null)
				parts.Add ("act=" + Action);
			if (Data != null)
				parts.Add ("dat=" + Data);
			if (Type != null)
				parts.Add ("typ=" + Type);
			if (Component != null)
				parts.Add ("cmp=" + Component.FullName);
			parts.AddRange (extras.Values.Select (e => e.Key + "=" + e.Value));
			return "Intent { " + string.Join (" ", parts) + " }";
		}
	}

	/// <summary>The activity that handles an intent; the app only asks whether there is one.</summary>
	public class ComponentName : Java.Lang.Object
	{
		internal ComponentName ()
		{
		}
	}

	public class ActivityNotFoundException : Java.Lang.Throwable
	{
		public ActivityNotFoundException (string name) : base (name)
		{
		}
	}
}
