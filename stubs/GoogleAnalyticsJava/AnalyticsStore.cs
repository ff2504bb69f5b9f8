// Stand-in for the analytics service's hit store and the network behind it: hits wait in the queue until a dispatch
// "sends" them, which prints each one and keeps it in the sent list. Nothing leaves the machine. Tests and the
// console device read queued() and sent().
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.google.analytics.tracking.android
{
	public static class AnalyticsStore
	{
		static readonly List<IDictionary<string, string>> queue = new (), sentHits = new ();

		/// <summary>The hits waiting for a dispatch, oldest first.</summary>
		public static List<IDictionary<string, string>> queued ()
		{
			lock (queue)
				return new List<IDictionary<string, string>> (queue);
		}

		/// <summary>The hits dispatched so far, oldest first.</summary>
		public static List<IDictionary<string, string>> sent ()
		{
			lock (queue)
				return new List<IDictionary<string, string>> (sentHits);
		}

		internal static void add (IDictionary<string, string> hit)
		{
			lock (queue)
				queue.Add (hit);
		}

		internal static void sendQueued ()
		{
			List<IDictionary<string, string>> batch;
			lock (queue) {
				batch = new List<IDictionary<string, string>> (queue);
				queue.Clear ();
				sentHits.AddRange (batch);
			}
			foreach (var hit in batch)
				Console.WriteLine ("Analytics hit: " + format (hit));
		}

		internal static string format (IDictionary<string, string> hit) => string.Join (", ", hit.Select (field => field.Key + "=" + field.Value));
	}
}
