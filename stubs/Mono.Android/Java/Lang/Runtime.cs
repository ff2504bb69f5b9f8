// Stand-in for Java.Lang.Runtime of Mono.Android: the process's memory figures, taken from the .NET GC.
using System;

namespace Java.Lang
{
	public class Runtime : Object
	{
		static readonly Runtime runtime = new Runtime ();

		Runtime ()
		{
		}

		public static Runtime GetRuntime ()
		{
			return runtime;
		}

		/// <summary>The most memory the heap may grow to.</summary>
		public long MaxMemory ()
		{
			return GC.GetGCMemoryInfo ().TotalAvailableMemoryBytes;
		}

		/// <summary>The memory the heap holds now.</summary>
		public long TotalMemory ()
		{
			return GC.GetTotalMemory (false);
		}
	}
}
