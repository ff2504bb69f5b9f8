// Stand-in for com.google.analytics.tracking.android.Log (Java side): the SDK's log, written to standard error as
// logcat lines with the tag GAV2. The *Debug methods write only in debug mode. Each returns the bytes written.
using System;
using System.Text;

namespace com.google.analytics.tracking.android
{
	public class Log
	{
		static bool debug;

		public static bool isDebugEnabled () => debug;

		public static void setDebug (bool value) => debug = value;

		public static int d (string msg) => write ('D', msg);
		public static int e (string msg) => write ('E', msg);
		public static int i (string msg) => write ('I', msg);
		public static int v (string msg) => write ('V', msg);
		public static int w (string msg) => write ('W', msg);

		public static int dDebug (string msg) => debug ? d (msg) : 0;
		public static int eDebug (string msg) => debug ? e (msg) : 0;
		public static int iDebug (string msg) => debug ? i (msg) : 0;
		public static int vDebug (string msg) => debug ? v (msg) : 0;
		public static int wDebug (string msg) => debug ? w (msg) : 0;

		static int write (char priority, string msg)
		{
			var line = priority + "/GAV2: " + msg;
			Console.Error.WriteLine (line);
			return Encoding.UTF8.GetByteCount (line);
		}
	}
}
