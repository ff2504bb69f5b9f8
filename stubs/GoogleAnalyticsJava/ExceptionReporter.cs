// Stand-in for com.google.analytics.tracking.android.ExceptionReporter and ExceptionParser (Java side): an uncaught
// exception becomes a fatal exception hit, described by the parser (the standard description when none is set:
// the throwable's class and message and the thread's name), dispatched through the service manager before the
// original handler runs.
using Android.Content;
using Android.Runtime;
using Java.Lang;

namespace com.google.analytics.tracking.android
{
	public interface ExceptionParser
	{
		string getDescription (string threadName, Throwable throwable);
	}

	public class ExceptionReporter
	{
		readonly Tracker tracker;
		readonly object serviceManager;
		readonly object originalHandler;
		object exceptionParser;

		public ExceptionReporter (Tracker tracker, object serviceManager, object originalHandler, Context context)
		{
			this.tracker = tracker ?? throw new System.ArgumentNullException (nameof (tracker));
			this.serviceManager = serviceManager ?? throw new System.ArgumentNullException (nameof (serviceManager));
			this.originalHandler = originalHandler;
		}

		public object getExceptionParser () => exceptionParser;

		public void setExceptionParser (object parser) => exceptionParser = parser;

		public void uncaughtException (Thread thread, Throwable throwable)
		{
			tracker.sendException (describe (exceptionParser, thread?.Name, throwable), true);
			JavaVM.Call (serviceManager, "dispatch", "()V");
			if (originalHandler != null)
				JavaVM.Call (originalHandler, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", thread, throwable);
		}

		/// <summary>The description of a throwable: the parser's (a Java object or a managed peer), else the standard one.</summary>
		internal static string describe (object parser, string threadName, Throwable throwable)
		{
			if (parser != null)
				return (string) JavaVM.Call (parser, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", threadName, throwable);
			return JavaVM.ClassName (throwable) + ": " + throwable.Message + " {" + threadName + "}";
		}
	}
}
