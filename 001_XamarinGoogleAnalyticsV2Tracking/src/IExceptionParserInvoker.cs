/*
 * Wraps a Java object that implements the exception-parser interface so managed code can call its
 * getDescription method, and also supplies the static callback through which Java calls a managed
 * implementation of that method. The constructor checks the handle against the Java class and
 * keeps a global reference to the object's own runtime class. That reference drives method lookup
 * until Dispose releases it. The Java method ID is looked up on the first call and then kept per
 * instance.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
    [global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionParser", DoNotGenerateAcw=true)]
    internal class IExceptionParserInvoker : global::Java.Lang.Object, IExceptionParser {

		IntPtr class_ref;


		/// <summary>
		/// Validate runs before the base constructor, so a handle of the wrong Java type is
		/// rejected before this wrapper takes ownership of it.
		/// </summary>
		public IExceptionParserInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes from the instance rather than from java_class_ref, so methods
			// resolve against the concrete implementing class. The local reference is promoted to
			// a global one because local references stop being valid once the current native call
			// returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IExceptionParserInvoker); }
		}

		public static new IExceptionParser GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IExceptionParser> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.ExceptionParser"));
			return handle;
		}

		#pragma warning disable 1591

		/// <summary>
		/// Releases the global class reference and zeroes it, so a second Dispose call skips the
		/// delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		IntPtr id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 1591

		public string GetDescription (string p0, global::Java.Lang.Throwable p1)
		{
			if (id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;");
			// This method creates the Java string as a local reference, so it deletes it after the
			// call. The result is read with TransferLocalRef, which frees the returned reference
			// as well.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
		
		static System.Delegate GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point when Java calls getDescription on a managed implementation. The handles are
		/// borrowed with DoNotTransfer because Java still owns them, and the new Java string is
		/// handed back to the caller.
		/// </summary>
		static IntPtr n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IExceptionParser __this = global::Java.Lang.Object.GetObject<IExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetDescription (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Resolved when the type is first initialised and used only by the instance check in
		/// Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionParser");

	}
}
