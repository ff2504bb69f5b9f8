// Stand-in for com.google.analytics.tracking.android.EasyTracker (Java side): the tracker of the app's
// ga_trackingId string resource, read through the first started activity's Resources; with the bool resource
// ga_autoActivityTracking, each activityStart sends a view named after the activity's class. When the last started
// activity stops, the queued hits are dispatched.
using Android.App;
using Android.Runtime;

namespace com.google.analytics.tracking.android
{
	public class EasyTracker
	{
		static readonly EasyTracker instance = new EasyTracker ();
		Tracker tracker;
		bool autoActivityTracking;
		int startedActivities;

		public static EasyTracker getInstance () => instance;

		public static Tracker getTracker ()
			=> instance.tracker ?? throw new Java.Lang.IllegalStateException ("EasyTracker has no tracker: call activityStart(activity) first, with a ga_trackingId string resource");

		public void activityStart (Activity activity)
		{
			if (tracker == null)
				setContext (activity);
			startedActivities++;
			if (tracker != null && autoActivityTracking)
				tracker.sendView (JavaVM.ClassName (activity));
		}

		public void activityStop (Activity activity)
		{
			if (startedActivities > 0 && --startedActivities == 0)
				GAServiceManager.getInstance ().dispatch ();
		}

		void setContext (Activity activity)
		{
			var resources = activity.Resources;
			int trackingId = resources.GetIdentifier ("ga_trackingId", "string", activity.PackageName);
			if (trackingId == 0) {
				Log.e ("EasyTracker: no ga_trackingId string resource; nothing is tracked");
				return;
			}
			int autoTracking = resources.GetIdentifier ("ga_autoActivityTracking", "bool", activity.PackageName);
			autoActivityTracking = autoTracking != 0 && resources.GetBoolean (autoTracking);
			tracker = GoogleAnalytics.getInstance (activity).getTracker (resources.GetString (trackingId));
		}
	}
}
