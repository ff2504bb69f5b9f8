// Stand-in for Java.Lang.Throwable of Mono.Android (a System.Exception that is also a Java object) and the errors the
// JNI stand-in raises. A Throwable made in C# is its own Java object.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject
	{
		IntPtr handle;

		public Throwable (string message) : base (message) {}

		public IntPtr Handle => handle != IntPtr.Zero ? handle : (handle = JavaVM.SelfRef (this));

		public void Dispose () => JavaVM.Drop (this, ref handle);
	}

	[Register ("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
	public class NoClassDefFoundError : Throwable
	{
		public NoClassDefFoundError (string message) : base (message) {}
	}

	[Register ("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
	public class NoSuchMethodError : Throwable
	{
		public NoSuchMethodError (string message) : base (message) {}
	}

	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public class IllegalStateException : Throwable
	{
		public IllegalStateException (string message) : base (message) {}
	}
}
