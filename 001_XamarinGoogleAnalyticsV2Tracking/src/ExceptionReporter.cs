/*
 * Lets C# code create a Java ExceptionReporter, read or replace its exception parser, and hand it
 * uncaught thread exceptions, with every member forwarding to the Java object through JNI. The
 * Java class reference and each method ID are looked up on first use and kept in static fields for
 * later calls. Calls that start in Java come back into C# through the n_ static methods, which the
 * Get...Handler methods wrap in delegates named by the Register attributes. Each outgoing call is
 * virtual when the instance is exactly ExceptionReporter, and non-virtual, pinned to the Java
 * class, when it is a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Android.Content;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	/// <summary>
	/// Register ties this type to the named Java class; DoNotGenerateAcw=true means no Java wrapper
	/// class is produced for this type itself, so the existing Java class is used as is.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionReporter", DoNotGenerateAcw=true)]
	public class ExceptionReporter : global::Java.Lang.Object, global::Java.Lang.Thread.IUncaughtExceptionHandler {
		/// <summary>
		/// Global class reference filled in by FindClass; IntPtr.Zero until class_ref is first
		/// read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass store the lookup, so later reads reuse
				// it instead of searching again.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionReporter", ref java_class_handle);
			}
		}
	
		/// <summary>
		/// Java class used as the target of the non-virtual calls below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		/// <summary>
		/// Compared with GetType() in each member: equal means a plain ExceptionReporter, anything
		/// else means a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExceptionReporter); }
		}
	
		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected ExceptionReporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the four-argument Java constructor, looked up on the first construction of
		/// an exact ExceptionReporter.
		/// </summary>
		static IntPtr id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/constructor[@name='ExceptionReporter' and count(parameter)=4 and parameter[1][@type='com.google.analytics.tracking.android.Tracker'] and parameter[2][@type='com.google.analytics.tracking.android.ServiceManager'] and parameter[3][@type='java.lang.Thread.UncaughtExceptionHandler'] and parameter[4][@type='android.content.Context']]"
		[Register (".ctor", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V", "")]
		public ExceptionReporter (global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker p0, global::Xamarin.GoogleAnalyticsV2.Tracking.IServiceManager p1, global::Java.Lang.Thread.IUncaughtExceptionHandler p2, global::Android.Content.Context p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no new Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;
		
			// For a managed subclass, StartCreateInstance works from the runtime type, so the Java
			// object created matches the subclass rather than plain ExceptionReporter; the same
			// four arguments go to both calls.
			if (GetType () != typeof (ExceptionReporter)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)),
						JniHandleOwnership.TransferLocalRef);
				// SetHandle must run first, because FinishCreateInstance runs the Java constructor
				// on the object named by Handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
				return;
			}
		
			// Lazily cache the constructor ID on class_ref; it is reused for every later
			// construction of this exact type.
			if (id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/google/analytics/tracking/android/Tracker;Lcom/google/analytics/tracking/android/ServiceManager;Ljava/lang/Thread$UncaughtExceptionHandler;Landroid/content/Context;)V");
			// StartCreateInstance allocates the Java object and TransferLocalRef makes the wrapper
			// own the returned reference; FinishCreateInstance then calls the constructor with p0
			// through p3.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_google_analytics_tracking_android_Tracker_Lcom_google_analytics_tracking_android_ServiceManager_Ljava_lang_Thread_UncaughtExceptionHandler_Landroid_content_Context_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}


		/// <summary>
		/// Delegate for Java calls into the getter, created on the first request and then returned
		/// unchanged.
		/// </summary>
		static Delegate cb_getExceptionParser;
		#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the ExceptionParser getter; wraps
		/// n_GetExceptionParser with JNINativeWrapper.CreateDelegate.
		/// </summary>
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		/// <summary>
		/// Entry point from Java: finds the managed wrapper for the Java this without taking its
		/// reference, reads ExceptionParser so a subclass override runs, and returns the result as
		/// a local JNI handle.
		/// </summary>
		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.ExceptionReporter __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID of getExceptionParser on class_ref, zero until the getter's first call.
		/// </summary>
		static IntPtr id_getExceptionParser;
		#pragma warning disable 0169
		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;

		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// Entry point from Java for setExceptionParser: wraps both this and the argument without
		/// taking ownership of either reference, then assigns the property so a managed override
		/// sees the value.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.ExceptionReporter __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser p0 = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExceptionParser = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		/// <summary>
		/// Both accessors call the Java getter and setter; the managed property stores nothing
		/// itself.
		/// </summary>
		public virtual global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser ExceptionParser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='getExceptionParser' and count(parameter)=0]"
			[Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");

				// Virtual call for an exact ExceptionReporter; for a subclass, the non-virtual
				// call runs the Java class's own method, and its method ID is looked up on
				// ThresholdClass each time instead of cached. TransferLocalRef lets the wrapper
				// release the returned local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser> (JNIEnv.CallObjectMethod (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='setExceptionParser' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.ExceptionParser']]"
			[Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				// The setter uses its own cached method ID, looked up on the first assignment.
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");

				// value is passed as a JValue wrapping the parser's Java reference; the
				// virtual/non-virtual choice matches the getter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V"), new JValue (value));
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls into uncaughtException, built once on the first request.
		/// </summary>
		static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;

		static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
		{
			if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
				cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
			return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Java passes the thread and the Throwable as raw references; each is wrapped without
		/// taking ownership before the managed UncaughtException, or a subclass override of it, is
		/// called.
		/// </summary>
		static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.ExceptionReporter __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.ExceptionReporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Thread p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UncaughtException (p0, p1);
		}
		#pragma warning restore 0169

		static IntPtr id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ExceptionReporter']/method[@name='uncaughtException' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
		public virtual void UncaughtException (global::Java.Lang.Thread p0, global::Java.Lang.Throwable p1)
		{
			// Cache the Java method ID the first time an uncaught exception is forwarded.
			if (id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");

			// Forwards both arguments to the Java uncaughtException; for a subclass, the
			// non-virtual call keeps Java from dispatching to the subclass's override again.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V"), new JValue (p0), new JValue (p1));
		}

	}
}
