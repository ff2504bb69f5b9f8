// Stand-in for com.google.analytics.tracking.android.GAServiceManager and ServiceManager (Java side): dispatch sends
// the queued hits (see AnalyticsStore) while there is connectivity, by hand or every dispatch period.
using System.Threading;

namespace com.google.analytics.tracking.android
{
	public interface ServiceManager
	{
		void dispatch ();
		void setDispatchPeriod (int dispatchPeriodInSeconds);
		void updateConnectivityStatus (bool connected);
	}

	public class GAServiceManager : ServiceManager
	{
		static readonly GAServiceManager instance = new GAServiceManager ();
		bool connected = true;
		Timer timer;

		GAServiceManager ()
		{
			setDispatchPeriod (1800);
		}

		public static GAServiceManager getInstance () => instance;

		public void dispatch ()
		{
			if (connected)
				AnalyticsStore.sendQueued ();
			else
				Log.vDebug ("No connectivity; dispatch deferred");
		}

		/// <summary>Dispatches every that many seconds; zero or less: only by hand.</summary>
		public void setDispatchPeriod (int dispatchPeriodInSeconds)
		{
			timer?.Dispose ();
			timer = dispatchPeriodInSeconds > 0 ? new Timer (_ => dispatch (), null, dispatchPeriodInSeconds * 1000L, dispatchPeriodInSeconds * 1000L) : null;
		}

		/// <summary>Without connectivity hits stay queued; when it is back, they are dispatched.</summary>
		public void updateConnectivityStatus (bool connected)
		{
			this.connected = connected;
			if (connected)
				dispatch ();
		}
	}
}
