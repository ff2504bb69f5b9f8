// Stand-in for com.google.analytics.tracking.android.GoogleAnalytics (Java side): the trackers, the app opt-out and
// the debug flag; hits pass here on their way to the queue.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Runtime;

namespace com.google.analytics.tracking.android
{
	public class GoogleAnalytics
	{
		static readonly object gate = new object ();
		static GoogleAnalytics instance;
		readonly Dictionary<string, Tracker> trackers = new ();
		// This install's place in client sampling: hits of a tracker with sample rate r are kept when it is below r.
		readonly double samplePoint = new Random ().NextDouble () * 100;
		Tracker defaultTracker;
		bool debug, optOut;

		public static GoogleAnalytics getInstance (Context context)
		{
			lock (gate)
				return instance ??= new GoogleAnalytics ();
		}

		/// <summary>The tracker of that id, the same one for every call; the first made becomes the default.</summary>
		public Tracker getTracker (string trackingId)
		{
			if (string.IsNullOrEmpty (trackingId))
				throw new ArgumentException ("trackingId cannot be null or empty");
			lock (gate) {
				if (!trackers.TryGetValue (trackingId, out var tracker))
					trackers [trackingId] = tracker = new Tracker (trackingId, this);
				defaultTracker ??= tracker;
				return tracker;
			}
		}

		public Tracker getDefaultTracker () => defaultTracker;

		public void setDefaultTracker (Tracker tracker) => defaultTracker = tracker;

		public void closeTracker (Tracker tracker)
		{
			lock (gate) {
				trackers.Remove (tracker.getTrackingId ());
				if (defaultTracker == tracker)
					defaultTracker = null;
			}
		}

		public bool isDebugEnabled () => debug;

		/// <summary>Debug mode logs each hit as it is queued.</summary>
		public void setDebug (bool value)
		{
			debug = value;
			Log.setDebug (value);
		}

		public void setAppOptOut (bool value) => optOut = value;

		/// <summary>Reports the opt-out to the callback (a Java object or a managed peer).</summary>
		public void requestAppOptOut (object callback) => JavaVM.Call (callback, "reportAppOptOut", "(Z)V", optOut);

		/// <summary>Queues the hit unless the app has opted out or this install is outside the hit's sample rate.</summary>
		public void sendHit (IDictionary<string, string> hit)
		{
			if (optOut) {
				Log.iDebug ("App opted out; hit dropped");
				return;
			}
			if (hit.TryGetValue ("sampleRate", out var rate) && samplePoint >= double.Parse (rate, CultureInfo.InvariantCulture)) {
				Log.iDebug ("Hit sampled out at rate " + rate);
				return;
			}
			Log.iDebug ("Queued hit: " + AnalyticsStore.format (hit));
			AnalyticsStore.add (hit);
		}

		public interface AppOptOutCallback
		{
			void reportAppOptOut (bool optOut);
		}
	}
}
