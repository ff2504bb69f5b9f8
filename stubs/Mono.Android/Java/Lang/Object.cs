// Stand-in for Java.Lang.Object of Mono.Android: the managed peer of a Java object. A peer made in C# (parameterless
// constructor) gets, on first need, a handle to itself: it is its own Java object. A peer made with
// (IntPtr, JniHandleOwnership) holds a global reference to the Java-side object that the handle refers to.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IDisposable
	{
		static IntPtr java_class_handle;
		IntPtr handle;
		bool ownObject;

		public Object ()
		{
			ownObject = true;
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get {
				if (handle == IntPtr.Zero && ownObject)
					handle = JavaVM.SelfRef (this);
				return handle;
			}
		}

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref java_class_handle);

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			ownObject = false;
			handle = JavaVM.Adopt (this, value, transfer);
		}

		/// <summary>The peer of the referenced object: the object itself when it is a peer made in C#, else its one
		/// peer, made on first need (for an interface, through the invoker its Register attribute names).</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) JavaVM.GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		public void Dispose ()
		{
			Dispose (true);
			JavaVM.Drop (this, ref handle);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) {}
	}
}
