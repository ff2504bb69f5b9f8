// Stand-in for the small types of Mono.Android's Android.Runtime that bindings use: IJavaObject, JniHandleOwnership,
// RegisterAttribute, JValue, JNINativeWrapper and ResourceIdManager.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	/// <summary>An object with a JNI handle: a managed peer of a Java object.</summary>
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>What a peer's constructor does with the handle it is given.</summary>
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	/// <summary>Names the Java class, method or field that a managed member binds; for methods the JNI signature and the
	/// connector (the static method that gives the delegate Java calls, optionally ":Type, Assembly").</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor |
		AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>One JNI argument: a primitive or an object handle, in one 8-byte slot as in jvalue.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>The delegate that Java's native method calls. Managed exceptions pass through to the Java-side
		/// caller unchanged, since both sides share one runtime here.</summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			if (dlg == null)
				throw new ArgumentNullException (nameof (dlg));
			return dlg;
		}
	}

	public static class ResourceIdManager
	{
		/// <summary>Renumbers the ids of resource libraries to the app's; the app has no resource libraries, so its
		/// Resource class's ids are final and there is nothing to renumber.</summary>
		public static void UpdateIdValues ()
		{
		}
	}
}
