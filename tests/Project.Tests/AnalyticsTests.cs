// Tests of the analytics binding (001) through its public API, on the JNI stand-in and the SDK's Java side.
// The SDK keeps process-wide state (opt-out, connectivity, debug), so these tests run alone.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.GoogleAnalyticsV2.Tracking;
using Xunit;
using Store = com.google.analytics.tracking.android.AnalyticsStore;

namespace Project.Tests
{
	[CollectionDefinition ("Analytics", DisableParallelization = true)]
	public class AnalyticsCollection {}

	/// <summary>
	/// The tests share the SDK's state one after another, so each test uses its own tracking id to
	/// keep its hits apart from those of the others.
	/// </summary>
	[Collection ("Analytics")]
	public class AnalyticsTests
	{
		/// <summary>
		/// The test of GoogleAnalytics expects each of these calls to give back the same instance.
		/// </summary>
		static GoogleAnalytics Analytics => GoogleAnalytics.GetInstance (Android.App.Application.Context);

		static Tracker NewTracker (string id) => Analytics.GetTracker (id);

		/// <summary>
		/// Filters by trackingId because hits from other tests' trackers may still sit in the same
		/// store.
		/// </summary>
		static List<IDictionary<string, string>> Queued (string id) => Store.queued ().Where (h => h ["trackingId"] == id).ToList ();

		static List<IDictionary<string, string>> Sent (string id) => Store.sent ().Where (h => h ["trackingId"] == id).ToList ();

		/// <summary>
		/// Enumerable.Last throws InvalidOperationException when nothing is queued for the id, so a
		/// test that expects a hit fails here rather than at a later key lookup.
		/// </summary>
		static IDictionary<string, string> Last (string id) => Queued (id).Last ();

		/// <summary>
		/// Gives null for a missing key, so the tuple assertions below can expect null for fields a
		/// hit lacks, such as the key "none".
		/// </summary>
		static string Field (IDictionary<string, string> hit, string key) => hit.TryGetValue (key, out var value) ? value : null;

		[Fact]
		public void ViewsNameTheScreenAndNeedOne ()
		{
			var tracker = NewTracker ("UA-VIEW");
			// With no screen name set on the tracker yet, the parameterless SendView is expected
			// to queue nothing.
			tracker.SendView ();
			Assert.Empty (Queued ("UA-VIEW"));
			tracker.SendView ("Home");
			// The parameterless call now reuses "Home", the name the previous call set, which is
			// why the expected list holds "Home" twice.
			tracker.SendView ();
			tracker.TrackView ("Settings");
			Assert.Equal (new [] { "Home", "Home", "Settings" }, Queued ("UA-VIEW").Select (h => h ["description"]));
			Assert.All (Queued ("UA-VIEW"), h => Assert.Equal ("appview", h ["hitType"]));
		}

		[Fact]
		public void EventsCarryTheirValueOnlyWhenGiven ()
		{
			var tracker = NewTracker ("UA-EVENT");
			// The value is a Java.Lang.Long peer and is expected as the decimal text "5";
			// Assert.Equal compares the whole dictionary, so the hit must hold exactly these six
			// keys.
			tracker.SendEvent ("ui", "click", "start", new Java.Lang.Long (5));
			Assert.Equal (new Dictionary<string, string> { ["trackingId"] = "UA-EVENT", ["hitType"] = "event", ["eventCategory"] = "ui",
				["eventAction"] = "click", ["eventLabel"] = "start", ["eventValue"] = "5" }, Last ("UA-EVENT"));
			// A null label and a null value are expected to leave those keys out of the hit
			// altogether.
			tracker.TrackEvent ("ui", "swipe", null, null);
			Assert.False (Last ("UA-EVENT").ContainsKey ("eventValue"));
			Assert.False (Last ("UA-EVENT").ContainsKey ("eventLabel"));
			Assert.Equal ("swipe", Last ("UA-EVENT") ["eventAction"]);
		}

		[Fact]
		public void ExceptionsAreDescribedByTheTrackersParser ()
		{
			var tracker = NewTracker ("UA-EXCEPTION");
			// Without a Throwable the description is stored as given, and fatal=false becomes "0".
			tracker.SendException ("Disk full", false);
			Assert.Equal (("Disk full", "0"), (Last ("UA-EXCEPTION") ["exDescription"], Last ("UA-EXCEPTION") ["exFatal"]));

			// With a Throwable and no parser set, the description is expected as the Java class
			// name and message, followed by the thread name in braces.
			tracker.SendException ("worker", new Java.Lang.Throwable ("boom"), true);
			Assert.Equal ("java.lang.Throwable: boom {worker}", Last ("UA-EXCEPTION") ["exDescription"]);

			var parser = new Parser ();
			// Once a parser is set, the description comes from it: thread "worker" and message
			// "bang" give "parsed bang on worker". rawException keeps the default text without the
			// thread suffix, and fatal=true becomes "1".
			tracker.ExceptionParser = parser;
			Assert.Same (parser, tracker.ExceptionParser);
			tracker.TrackException ("worker", new Java.Lang.Throwable ("bang"), true);
			var hit = Last ("UA-EXCEPTION");
			Assert.Equal ("parsed bang on worker", hit ["exDescription"]);
			Assert.Equal (("java.lang.Throwable: bang", "1", "exception"), (hit ["rawException"], hit ["exFatal"], hit ["hitType"]));
		}

		[Fact]
		public void TimingSocialAndTransactionHitsHoldTheirFields ()
		{
			var tracker = NewTracker ("UA-HITS");
			// The third argument is expected in timingVar and the fourth in timingLabel.
			tracker.SendTiming ("load", 1234, "image", "jpeg");
			Assert.Equal (("timing", "load", "1234", "image", "jpeg"), Fields (Last ("UA-HITS"), "timingCategory", "timingValue", "timingVar", "timingLabel"));
			tracker.SendSocial ("Twitter", "tweet", "https://example.com");
			Assert.Equal (("social", "Twitter", "tweet", "https://example.com", null), Fields (Last ("UA-HITS"), "socialNetwork", "socialAction", "socialTarget", "none"));
			// The total is passed in millionths: 12_500_000 is expected to appear as "12.5" in
			// transactionTotal.
			tracker.SendTransaction (new Transaction.Builder ("T-1", 12_500_000).Build ());
			Assert.Equal (("tran", "T-1", "12.5", null, null), Fields (Last ("UA-HITS"), "transactionId", "transactionTotal", "none", "none"));
		}

		/// <summary>
		/// Returns the hitType followed by four looked-up fields; the key "none" is in no hit, so
		/// through Field it pads the tuple with null for hits with fewer fields.
		/// </summary>
		static (string, string, string, string, string) Fields (IDictionary<string, string> hit, string a, string b, string c, string d)
			=> (hit ["hitType"], Field (hit, a), Field (hit, b), Field (hit, c), Field (hit, d));

		[Fact]
		public void TrackerFieldsReachEveryHitAndNextHitFieldsOnlyOne ()
		{
			var tracker = NewTracker ("UA-FIELDS");
			// These setters persist on the tracker: the test expects their fields on every later
			// hit.
			tracker.Set ("title", "Main");
			tracker.SetAppName ("Blender");
			tracker.SetAppVersion ("1.2");
			tracker.SetAppScreen ("Start");
			tracker.SetAnonymizeIp (true);
			tracker.SampleRate = 100;
			tracker.AppId = "app.id";
			Assert.Equal (("Main", true, 100.0, "app.id", "UA-FIELDS"), (tracker.Get ("title"), tracker.IsAnonymizeIpEnabled, tracker.SampleRate, tracker.AppId, tracker.TrackingId));

			// The custom dimension and metric, campaign, referrer and session calls from here on
			// are expected to affect only the next hit.
			tracker.SetCustomDimension (1, "Trial");
			// Index 0 is expected to be ignored: the first hit has no customDimension0 key.
			tracker.SetCustomDimension (0, "ignored");
			tracker.SetCustomMetric (2, new Java.Lang.Long (7));
			tracker.SetCustomDimensionsAndMetrics (new Dictionary<Java.Lang.Integer, string> { [new Java.Lang.Integer (3)] = "Pro" },
				new Dictionary<Java.Lang.Integer, Java.Lang.Long> { [new Java.Lang.Integer (4)] = new Java.Lang.Long (9) });
			// The campaign string is read as utm_ query pairs; the %20 in utm_campaign is expected
			// to be decoded to a space in campaignName.
			tracker.SetCampaign ("utm_source=mail&utm_medium=email&utm_campaign=spring%20sale");
			tracker.SetReferrer ("https://example.com");
			tracker.SetStartSession (true);
			tracker.SendView ();
			var first = Last ("UA-FIELDS");
			// The second hit, an event, must carry the kept fields but none of the one-shot
			// fields, which the first hit used up.
			tracker.SendEvent ("ui", "click", null, null);
			var second = Last ("UA-FIELDS");

			var kept = new Dictionary<string, string> { ["title"] = "Main", ["appName"] = "Blender", ["appVersion"] = "1.2",
				["description"] = "Start", ["anonymizeIp"] = "1", ["sampleRate"] = "100", ["appId"] = "app.id" };
			var once = new Dictionary<string, string> { ["customDimension1"] = "Trial", ["customMetric2"] = "7", ["customDimension3"] = "Pro",
				["customMetric4"] = "9", ["campaignSource"] = "mail", ["campaignMedium"] = "email", ["campaignName"] = "spring sale",
				["referrer"] = "https://example.com", ["sessionControl"] = "start" };
			Assert.All (kept.Concat (once), f => Assert.Equal (f.Value, Field (first, f.Key)));
			Assert.False (first.ContainsKey ("customDimension0"));
			Assert.All (kept, f => Assert.Equal (f.Value, Field (second, f.Key)));
			Assert.All (once, f => Assert.False (second.ContainsKey (f.Key)));
		}

		[Fact]
		public void SampleRateAndThrottlingDropHits ()
		{
			var tracker = NewTracker ("UA-SAMPLE");
			// A sample rate of 0 is expected to drop every hit, and 100 to keep every hit.
			tracker.SampleRate = 0;
			tracker.SendView ("Dropped");
			Assert.Empty (Queued ("UA-SAMPLE"));

			tracker.SampleRate = 100;
			tracker.SendView ("Kept");
			Assert.Equal ("Kept", Last ("UA-SAMPLE") ["description"]);

			var burst = NewTracker ("UA-THROTTLE");
			// 61 hits sent in a row with throttling on: the tracker is expected to queue only 60
			// of them.
			for (int i = 0; i < 61; i++)
				burst.SendView ("Burst");
			Assert.Equal (60, Queued ("UA-THROTTLE").Count);
			// With throttling off, the next hit is queued despite the burst.
			burst.SetThrottlingEnabled (false);
			burst.SendView ("Unthrottled");
			Assert.Equal ("Unthrottled", Last ("UA-THROTTLE") ["description"]);
		}

		[Fact]
		public void ConstructedMapsAreWhatTheSendMethodsQueue ()
		{
			var tracker = NewTracker ("UA-CONSTRUCT");
			var throwable = new Java.Lang.Throwable ("boom");
			var transaction = new Transaction.Builder ("T-2", 3_000_000).Build ();
			// Each case pairs a Construct call with the Send call for the same arguments, and
			// gives the hit type that the generic Send needs.
			var cases = new (string Type, Func<IDictionary<string, string>> Construct, Action Send) [] {
				("event", () => tracker.ConstructEvent ("c", "a", "l", new Java.Lang.Long (1)), () => tracker.SendEvent ("c", "a", "l", new Java.Lang.Long (1))),
				("exception", () => tracker.ConstructException ("d", true), () => tracker.SendException ("d", true)),
				("exception", () => tracker.ConstructRawException ("worker", throwable, false), () => tracker.SendException ("worker", throwable, false)),
				("social", () => tracker.ConstructSocial ("n", "a", "t"), () => tracker.SendSocial ("n", "a", "t")),
				("timing", () => tracker.ConstructTiming ("c", 5, "n", "l"), () => tracker.SendTiming ("c", 5, "n", "l")),
				("tran", () => tracker.ConstructTransaction (transaction), () => tracker.SendTransaction (transaction)),
			};
			foreach (var c in cases) {
				var constructed = c.Construct ();
				Assert.NotEmpty (constructed);
				// The constructed map is queued through the generic Send, and then the specific
				// Send method runs with the same arguments. The two queued hits must be equal, and
				// every constructed field must appear in the hit.
				tracker.Send (c.Type, constructed);
				var viaSend = Last ("UA-CONSTRUCT");
				c.Send ();
				Assert.Equal (viaSend, Last ("UA-CONSTRUCT"));
				Assert.All (constructed, f => Assert.Equal (f.Value, viaSend [f.Key]));
			}
		}

		[Fact]
		public void GoogleAnalyticsKeepsOneTrackerPerIdAndTheDefault ()
		{
			// GetInstance is expected to give one instance for the process, and GetTracker one
			// tracker per id.
			Assert.Same (Analytics, GoogleAnalytics.GetInstance (Android.App.Application.Context));
			var tracker = NewTracker ("UA-GA-1");
			Assert.Same (tracker, NewTracker ("UA-GA-1"));
			Assert.NotSame (tracker, NewTracker ("UA-GA-2"));

			Analytics.DefaultTracker = tracker;
			Assert.Same (tracker, Analytics.DefaultTracker);
			// Closing the default tracker is expected to clear DefaultTracker and drop the tracker
			// from the per-id cache, so the next GetTracker for that id makes a new one.
			Analytics.CloseTracker (tracker);
			Assert.Null (Analytics.DefaultTracker);
			Assert.NotSame (tracker, NewTracker ("UA-GA-1"));

			// SetDebug on GoogleAnalytics is expected to switch Log's debug flag too.
			Analytics.SetDebug (true);
			Assert.True (Analytics.IsDebugEnabled && Log.IsDebugEnabled);
			Analytics.SetDebug (false);
			Assert.False (Analytics.IsDebugEnabled || Log.IsDebugEnabled);

			var hit = new Dictionary<string, string> { ["trackingId"] = "UA-GA-HIT", ["hitType"] = "appview", ["description"] = "Raw" };
			// SendHit queues a raw map as it is: the queued hit must equal it, both keys and
			// values.
			Analytics.SendHit (hit);
			Assert.Equal (hit, Last ("UA-GA-HIT"));
		}

		[Fact]
		public void AppOptOutDropsHitsAndIsReportedToTheCallback ()
		{
			var tracker = NewTracker ("UA-OPTOUT");
			var callback = new OptOutCallback ();
			try {
				// Opt-out is process-wide, so the finally block turns it off again even when an
				// assertion fails; otherwise later tests would see no hits.
				Analytics.SetAppOptOut (true);
				// RequestAppOptOut is expected to report the current setting to the callback;
				// Reported is a bool?, so null would show the callback never ran.
				Analytics.RequestAppOptOut (callback);
				Assert.True (callback.Reported);
				tracker.SendView ("Hidden");
				Assert.Empty (Queued ("UA-OPTOUT"));
			} finally {
				Analytics.SetAppOptOut (false);
			}
			// After the finally block, the same callback is asked again and must now receive
			// false.
			Analytics.RequestAppOptOut (callback);
			Assert.False (callback.Reported);
			tracker.SendView ("Shown");
			Assert.Equal ("Shown", Last ("UA-OPTOUT") ["description"]);
		}

		[Fact]
		public void DispatchSendsQueuedHitsOnlyWithConnectivity ()
		{
			var tracker = NewTracker ("UA-DISPATCH");
			tracker.SendView ("One");
			// With connectivity, Dispatch is expected to move the queued hit from the queue to the
			// sent list.
			GAServiceManager.Instance.Dispatch ();
			Assert.Empty (Queued ("UA-DISPATCH"));
			Assert.Equal ("One", Assert.Single (Sent ("UA-DISPATCH")) ["description"]);

			try {
				// Connectivity is process-wide, so it is restored in the finally block.
				GAServiceManager.Instance.UpdateConnectivityStatus (false);
				tracker.SendView ("Two");
				GAServiceManager.Instance.Dispatch ();
				// While offline, Dispatch leaves the hit queued.
				Assert.Single (Queued ("UA-DISPATCH"));
			} finally {
				GAServiceManager.Instance.UpdateConnectivityStatus (true);
			}
			// Turning connectivity back on is expected to send what was queued with no further
			// Dispatch call: the queue empties and both hits appear in the order they were sent.
			Assert.Empty (Queued ("UA-DISPATCH"));
			Assert.Equal (new [] { "One", "Two" }, Sent ("UA-DISPATCH").Select (h => h ["description"]));
		}

		[Fact]
		public void ExceptionReporterSendsAFatalHitDispatchesAndCallsTheOriginalHandler ()
		{
			var thread = Java.Lang.Thread.CurrentThread ();
			var error = new Java.Lang.Throwable ("crash");
			var original = new OriginalHandler ();
			// The reporter takes a tracker, a service manager and the handler it passes on to;
			// here it is called directly rather than through a real uncaught exception.
			var reporter = new ExceptionReporter (NewTracker ("UA-REPORTER"), GAServiceManager.Instance, original, Android.App.Application.Context);
			var parser = new Parser ();
			reporter.ExceptionParser = parser;
			Assert.Same (parser, reporter.ExceptionParser);
			// The reporter is expected to record a fatal exception hit described by the parser
			// from the thread's name, dispatch it at once (so it appears in Sent), then hand the
			// same thread and error to the original handler.
			reporter.UncaughtException (thread, error);
			var hit = Assert.Single (Sent ("UA-REPORTER"));
			Assert.Equal (("parsed crash on " + thread.Name, "1"), (hit ["exDescription"], hit ["exFatal"]));
			Assert.Same (thread, original.Thread);
			Assert.Same (error, original.Error);

			var service = new ServiceManager ();
			// With a null original handler the call must still finish; with no parser set, the
			// default description form is expected.
			new ExceptionReporter (NewTracker ("UA-REPORTER-2"), service, null, Android.App.Application.Context).UncaughtException (thread, error);
			// The counting manager shows the reporter calls Dispatch exactly once on the manager
			// it was given.
			Assert.Equal (1, service.Dispatches);
			Assert.Equal ("java.lang.Throwable: crash {" + thread.Name + "}", Last ("UA-REPORTER-2") ["exDescription"]);
		}

		[Fact]
		public void LogWritesDebugLinesOnlyInDebugMode ()
		{
			// The plain writers are expected to write and return a positive count whatever the
			// debug mode, while their Debug variants return 0 unless debug is on.
			var always = new Func<string, int> [] { Log.D, Log.E, Log.I, Log.V, Log.W };
			var debugOnly = new Func<string, int> [] { Log.DDebug, Log.EDebug, Log.IDebug, Log.VDebug, Log.WDebug };
			try {
				Log.SetDebug (false);
				Assert.False (Log.IsDebugEnabled);
				Assert.All (always, write => Assert.True (write ("message") > 0));
				Assert.All (debugOnly, write => Assert.Equal (0, write ("message")));
				Log.SetDebug (true);
				Assert.All (debugOnly, write => Assert.True (write ("message") > 0));
			} finally {
				// Log's debug flag is process-wide, so it is switched off again even when an
				// assertion fails.
				Log.SetDebug (false);
			}
		}

		/// <summary>
		/// Builds a description from both inputs, so assertions can see which thread name and
		/// message the caller passed.
		/// </summary>
		class Parser : Java.Lang.Object, IExceptionParser
		{
			public string GetDescription (string threadName, Java.Lang.Throwable t) => "parsed " + t.Message + " on " + threadName;
		}

		/// <summary>
		/// Keeps the thread and error it receives, so the reporter test can check they are passed
		/// on unchanged.
		/// </summary>
		class OriginalHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler
		{
			public Java.Lang.Thread Thread;
			public Java.Lang.Throwable Error;

			public void UncaughtException (Java.Lang.Thread t, Java.Lang.Throwable e) => (Thread, Error) = (t, e);
		}

		class OptOutCallback : Java.Lang.Object, GoogleAnalytics.IAppOptOutCallback
		{
			/// <summary>
			/// Stays null until the SDK calls back.
			/// </summary>
			public bool? Reported;

			public void ReportAppOptOut (bool optOut) => Reported = optOut;
		}

		/// <summary>
		/// Dispatch only counts calls, so hits the reporter records with this manager stay queued;
		/// that is why the reporter test reads them with Last rather than Sent.
		/// </summary>
		class ServiceManager : Java.Lang.Object, IServiceManager
		{
			public int Dispatches;

			public void Dispatch () => Dispatches++;
			public void SetDispatchPeriod (int seconds) {}
			public void UpdateConnectivityStatus (bool connected) {}
		}
	}
}
