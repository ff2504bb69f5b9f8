// Stand-in for com.google.analytics.tracking.android.Tracker (Java side): the tracker's fields, and the hits built
// from them and the send* arguments. Fields set for the next hit (custom dimensions and metrics, campaign, referrer,
// session start) go with one hit only. Throttling, on by default, allows bursts of 60 hits, refilled one per 2 s.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Runtime;
using Java.Lang;

namespace com.google.analytics.tracking.android
{
	public class Tracker
	{
		static readonly Dictionary<string, string> campaignParameters = new () {
			["utm_source"] = "campaignSource", ["utm_medium"] = "campaignMedium", ["utm_campaign"] = "campaignName",
			["utm_term"] = "campaignKeyword", ["utm_content"] = "campaignContent", ["utm_id"] = "campaignId",
			["gclid"] = "gclid", ["dclid"] = "dclid",
		};
		readonly GoogleAnalytics analytics;
		readonly Dictionary<string, string> fields = new ();
		readonly Dictionary<string, string> nextHit = new ();
		object exceptionParser;
		bool throttling = true;
		double tokens = 60;
		DateTime refilled = DateTime.UtcNow;

		internal Tracker (string trackingId, GoogleAnalytics analytics)
		{
			this.analytics = analytics;
			fields ["trackingId"] = trackingId;
		}

		public string get (string key) => nextHit.TryGetValue (key, out var value) || fields.TryGetValue (key, out value) ? value : null;

		public void set (string key, string value)
		{
			if (value == null)
				fields.Remove (key);
			else
				fields [key] = value;
		}

		void setForNextHit (string key, string value)
		{
			if (value == null)
				nextHit.Remove (key);
			else
				nextHit [key] = value;
		}

		static string flag (bool value) => value ? "1" : "0";

		public string getTrackingId () => get ("trackingId");
		public string getAppId () => get ("appId");
		public void setAppId (string value) => set ("appId", value);
		public string getAppInstallerId () => get ("appInstallerId");
		public void setAppInstallerId (string value) => set ("appInstallerId", value);
		public void setAppName (string value) => set ("appName", value);
		public void setAppVersion (string value) => set ("appVersion", value);
		public void setAppScreen (string value) => set ("description", value);
		public bool isAnonymizeIpEnabled () => get ("anonymizeIp") == "1";
		public void setAnonymizeIp (bool value) => set ("anonymizeIp", flag (value));
		public double getSampleRate () => double.Parse (get ("sampleRate") ?? "100", CultureInfo.InvariantCulture);
		public void setSampleRate (double value) => set ("sampleRate", value.ToString (CultureInfo.InvariantCulture));
		public bool isUseSecure () => get ("useSecure") == "1";
		public void setUseSecure (bool value) => set ("useSecure", flag (value));
		public void setThrottlingEnabled (bool value) => throttling = value;
		public void setStartSession (bool value) => setForNextHit ("sessionControl", value ? "start" : null);
		public void setReferrer (string referrer) => setForNextHit ("referrer", referrer);
		public object getExceptionParser () => exceptionParser;
		public void setExceptionParser (object parser) => exceptionParser = parser;

		/// <summary>The campaign of the next hit, from a query string of utm_* parameters (gclid, dclid).</summary>
		public void setCampaign (string campaign)
		{
			foreach (var pair in (campaign ?? "").TrimStart ('?').Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
				var parts = pair.Split ('=', 2);
				if (parts.Length == 2 && campaignParameters.TryGetValue (parts [0], out var field))
					setForNextHit (field, Uri.UnescapeDataString (parts [1].Replace ('+', ' ')));
			}
		}

		public void setCustomDimension (int index, string value)
		{
			if (index < 1)
				Log.w ("Custom dimension index must be 1 or more; ignored: " + index);
			else
				setForNextHit ("customDimension" + index, value);
		}

		public void setCustomMetric (int index, long? value)
		{
			if (index < 1)
				Log.w ("Custom metric index must be 1 or more; ignored: " + index);
			else
				setForNextHit ("customMetric" + index, value?.ToString (CultureInfo.InvariantCulture));
		}

		public void setCustomDimensionsAndMetrics (IDictionary<int, string> dimensions, IDictionary<int, long> metrics)
		{
			foreach (var dimension in dimensions ?? new Dictionary<int, string> ())
				setCustomDimension (dimension.Key, dimension.Value);
			foreach (var metric in metrics ?? new Dictionary<int, long> ())
				setCustomMetric (metric.Key, metric.Value);
		}

		static IDictionary<string, string> hit (params string[] keysAndValues)
		{
			var map = new Dictionary<string, string> ();
			for (int i = 0; i < keysAndValues.Length; i += 2)
				if (keysAndValues [i + 1] != null)
					map [keysAndValues [i]] = keysAndValues [i + 1];
			return map;
		}

		static string number (long value) => value.ToString (CultureInfo.InvariantCulture);

		public IDictionary<string, string> constructEvent (string category, string action, string label, long? value)
			=> hit ("eventCategory", category, "eventAction", action, "eventLabel", label, "eventValue", value.HasValue ? number (value.Value) : null);

		public IDictionary<string, string> constructException (string description, bool fatal)
			=> hit ("exDescription", description, "exFatal", flag (fatal));

		/// <summary>An exception hit for a throwable that the named thread got: described by the tracker's exception
		/// parser, or the standard one.</summary>
		public IDictionary<string, string> constructRawException (string threadName, Throwable thrown, bool fatal)
			=> hit ("exDescription", ExceptionReporter.describe (exceptionParser, threadName, thrown),
				"rawException", JavaVM.ClassName (thrown) + ": " + thrown.Message, "exFatal", flag (fatal));

		public IDictionary<string, string> constructSocial (string network, string action, string target)
			=> hit ("socialNetwork", network, "socialAction", action, "socialTarget", target);

		public IDictionary<string, string> constructTiming (string category, long intervalInMilliseconds, string name, string label)
			=> hit ("timingCategory", category, "timingValue", number (intervalInMilliseconds), "timingVar", name, "timingLabel", label);

		public IDictionary<string, string> constructTransaction (Transaction transaction) => transaction.fields ();

		/// <summary>A hit of that type: the tracker's fields, those for the next hit, then the given ones.</summary>
		public void send (string hitType, IDictionary<string, string> parameters)
		{
			var values = new Dictionary<string, string> (fields);
			foreach (var field in nextHit)
				values [field.Key] = field.Value;
			nextHit.Clear ();
			foreach (var field in parameters ?? new Dictionary<string, string> ())
				if (field.Value != null)
					values [field.Key] = field.Value;
			values ["hitType"] = hitType;
			if (takeToken ())
				analytics.sendHit (values);
			else
				Log.w ("Excessive tracking detected; " + hitType + " hit dropped");
		}

		bool takeToken ()
		{
			if (!throttling)
				return true;
			var now = DateTime.UtcNow;
			tokens = System.Math.Min (60, tokens + (now - refilled).TotalSeconds / 2);
			refilled = now;
			if (tokens < 1)
				return false;
			tokens--;
			return true;
		}

		/// <summary>A view of the app screen last set; without one there is nothing to send.</summary>
		public void sendView ()
		{
			if (get ("description") == null)
				Log.w ("sendView needs an app screen: call setAppScreen or sendView(String) first");
			else
				send ("appview", null);
		}

		public void sendView (string appScreen)
		{
			setAppScreen (appScreen);
			sendView ();
		}

		public void sendEvent (string category, string action, string label, long? value) => send ("event", constructEvent (category, action, label, value));
		public void sendException (string description, bool fatal) => send ("exception", constructException (description, fatal));
		public void sendException (string threadName, Throwable thrown, bool fatal) => send ("exception", constructRawException (threadName, thrown, fatal));
		public void sendSocial (string network, string action, string target) => send ("social", constructSocial (network, action, target));
		public void sendTiming (string category, long interval, string name, string label) => send ("timing", constructTiming (category, interval, name, label));
		/// <summary>
		/// Sends a single transaction hit; the SDK's sendTransaction also sends an item hit for
		/// each item added to the transaction.
		/// </summary>
		public void sendTransaction (Transaction transaction) => send ("tran", constructTransaction (transaction));

		// The track* methods are the older names of the send* ones.
		public void trackView () => sendView ();
		public void trackView (string appScreen) => sendView (appScreen);
		public void trackEvent (string category, string action, string label, long? value) => sendEvent (category, action, label, value);
		public void trackException (string description, bool fatal) => sendException (description, fatal);
		public void trackException (string threadName, Throwable thrown, bool fatal) => sendException (threadName, thrown, fatal);
		public void trackSocial (string network, string action, string target) => sendSocial (network, action, target);
		public void trackTiming (string category, long interval, string name, string label) => sendTiming (category, interval, name, label);
		public void trackTransaction (Transaction transaction) => sendTransaction (transaction);

		public void close () => analytics.closeTracker (this);
	}
}
