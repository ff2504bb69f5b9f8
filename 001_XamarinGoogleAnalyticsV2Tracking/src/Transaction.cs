/*
 * Wraps the analytics library's Java Transaction class and its nested Transaction.Builder. Managed
 * code creates a Builder from a string and a long; the constructor builds the matching Java
 * object. Build asks Java for the Transaction and wraps the result. Transaction has only an
 * internal constructor, so outside this assembly an instance comes from Build.
 */
using System;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction", DoNotGenerateAcw=true)]
	public sealed class Transaction : global::Java.Lang.Object {

		/// <summary>
		/// Java class handle for Transaction, filled by FindClass on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Transaction); }
		}

		/// <summary>
		/// Internal: it wraps a reference that Java already returned, as Build does.
		/// </summary>
		internal Transaction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Separate cache for the nested class. Its JNI name uses $ (Transaction$Builder).
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Ljava_lang_String_J;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/constructor[@name='Transaction.Builder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
			[Register (".ctor", "(Ljava/lang/String;J)V", "")]
			public unsafe Builder (string p0, long p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already attached, the constructor returns without creating a
				// second Java object.
				if (Handle != IntPtr.Zero)
					return;

				// The Java copy of p0 is released in the finally block, even if construction
				// throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					if (GetType () != typeof (Builder)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;J)V", new JValue (native_p0), new JValue (p1)),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;J)V", new JValue (native_p0), new JValue (p1));
						return;
					}

					// "<init>" is the JNI name of a constructor. The ID is cached after its first
					// lookup.
					if (id_ctor_Ljava_lang_String_J == IntPtr.Zero)
						id_ctor_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;J)V");
					// SetHandle takes over the local reference to the new Java object before
					// FinishCreateInstance completes construction on that handle.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_J, new JValue (native_p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_J, new JValue (native_p0), new JValue (p1));
				} finally {
					// Runs on every path out of the try, so the string reference never outlives
					// the constructor.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/google/analytics/tracking/android/Transaction;", "")]
			public unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction Build ()
			{
				// Cached ID of Java's build method, resolved on the first call.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/analytics/tracking/android/Transaction;");
				try {
					// TransferLocalRef makes the returned Transaction wrapper own the reference
					// that build returned.
					return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
