// Stand-in for Java.Lang.Thread of Mono.Android: the peer of the calling thread, and the UncaughtExceptionHandler
// interface with its invoker in the generated style of bindings.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public partial class Thread : Object
	{
		[ThreadStatic]
		static Thread current;
		readonly System.Threading.Thread thread;

		Thread (System.Threading.Thread thread)
		{
			this.thread = thread;
		}

		/// <summary>
		/// Unlike Mono.Android, which gets the Java VM's current java.lang.Thread, this stub wraps
		/// the calling .NET thread in one cached peer per thread, and Name comes from that .NET
		/// thread's name or id.
		/// </summary>
		public static Thread CurrentThread () => current ??= new Thread (System.Threading.Thread.CurrentThread);

		/// <summary>The thread's name; the process's first thread is "main", as on Android.</summary>
		public string Name => thread.Name ?? (thread.ManagedThreadId == 1 ? "main" : "Thread-" + thread.ManagedThreadId);

		[Register ("java/lang/Thread$UncaughtExceptionHandler", "", "Java.Lang.Thread/IUncaughtExceptionHandlerInvoker")]
		public interface IUncaughtExceptionHandler : IJavaObject
		{
			[Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler:Java.Lang.Thread/IUncaughtExceptionHandlerInvoker, Mono.Android")]
			void UncaughtException (Thread t, Throwable e);
		}

		[Register ("java/lang/Thread$UncaughtExceptionHandler", DoNotGenerateAcw = true)]
		internal class IUncaughtExceptionHandlerInvoker : Object, IUncaughtExceptionHandler
		{
			static IntPtr java_class_ref = JNIEnv.FindClass ("java/lang/Thread$UncaughtExceptionHandler");
			IntPtr class_ref;
			IntPtr id_uncaughtException;
			static Delegate cb_uncaughtException;

			public IUncaughtExceptionHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass => class_ref;

			protected override Type ThresholdType => typeof (IUncaughtExceptionHandlerInvoker);

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "java.lang.Thread.UncaughtExceptionHandler"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public void UncaughtException (Thread t, Throwable e)
			{
				if (id_uncaughtException == IntPtr.Zero)
					id_uncaughtException = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");
				JNIEnv.CallVoidMethod (Handle, id_uncaughtException, new JValue (t), new JValue (e));
			}

			static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
			{
				if (cb_uncaughtException == null)
					cb_uncaughtException = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException);
				return cb_uncaughtException;
			}

			static void n_UncaughtException (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_e)
			{
				IUncaughtExceptionHandler __this = GetObject<IUncaughtExceptionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				Thread t = GetObject<Thread> (native_t, JniHandleOwnership.DoNotTransfer);
				Throwable e = GetObject<Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
				__this.UncaughtException (t, e);
			}
		}
	}
}
