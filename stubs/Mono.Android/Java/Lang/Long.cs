// Stand-in for Java.Lang.Long, Integer and Boolean of Mono.Android: peers of Java's boxed values.
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// This stub's Boolean has no constructor from a bool, unlike Mono.Android's.
	/// </summary>
	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Object
	{
		public Long (long value) : base (JavaVM.NewRef (value, false), JniHandleOwnership.TransferLocalRef) {}

		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		public Integer (int value) : base (JavaVM.NewRef (value, false), JniHandleOwnership.TransferLocalRef) {}

		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
