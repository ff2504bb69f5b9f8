// Stand-in for Java.Lang.Object of Mono.Android: the managed peer of a Java object.
using System;

namespace Java.Lang
{
	public partial class Object : IDisposable
	{
		public Object () {}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) {}
	}
}
