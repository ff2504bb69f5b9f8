/*
 * Exposes the Java Google Analytics tracking singleton to C# by forwarding each member across JNI
 * to the matching Java method. Calls into Java look up a method ID once, cache it in a static
 * field, then call either virtually or nonvirtually depending on whether the managed object is
 * exactly this type. The static n_ methods run the other way: Java invokes them when a managed
 * subclass overrides a member, and they unwrap the handles and call the managed member. The nested
 * invoker wraps a Java object that implements the opt-out callback interface, so it can be used as
 * an IAppOptOutCallback.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;
using Android.Content;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	/// <summary>
	/// DoNotGenerateAcw tells the Android build not to emit a Java wrapper class for this type,
	/// because the Java class it binds already exists in the library.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleAnalytics", DoNotGenerateAcw=true)]
	public class GoogleAnalytics : global::Java.Lang.Object
	{

		/// <summary>
		/// Caches the JNI class handle; IntPtr.Zero means FindClass has not run yet, and FindClass
		/// stores the resolved handle back into this field through the ref argument.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every instance method ID below is resolved against this class, so this is the first
		/// thing any member touches.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleAnalytics", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType, this tells each member whether the object is exactly
		/// GoogleAnalytics or a managed subclass, and it supplies the class for nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GoogleAnalytics); }
		}

		/// <summary>
		/// The runtime uses this when it wraps an existing Java reference; transfer says whether
		/// the new wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected GoogleAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate Java calls for getDefaultTracker when a managed subclass overrides
		/// DefaultTracker; it is built on first request and reused after that.
		/// </summary>
		static Delegate cb_getDefaultTracker;
		static Delegate GetGetDefaultTrackerHandler ()
		{
			if (cb_getDefaultTracker == null)
				cb_getDefaultTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultTracker);
			return cb_getDefaultTracker;
		}

		/// <summary>
		/// Entry point from Java: the incoming this-handle is borrowed (DoNotTransfer), so Java
		/// keeps its reference, and the result is returned as a new local reference that Java then
		/// owns.
		/// </summary>
		static IntPtr n_GetDefaultTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DefaultTracker);
		}

		static Delegate cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static Delegate GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Both handles are borrowed from the Java caller, so the wrappers made here must not free
		/// them; the managed setter then runs with the wrapped tracker.
		/// </summary>
		static void n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker p0 = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DefaultTracker = p0;
		}

		/// <summary>
		/// Method IDs are resolved on first use and kept for the life of the process; IntPtr.Zero
		/// marks an ID that has not been looked up yet.
		/// </summary>
		static IntPtr id_getDefaultTracker;
		static IntPtr id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		/// <summary>
		/// Reads and writes go through Java's getDefaultTracker and setDefaultTracker; a subclass
		/// override is reached through the two n_ callbacks above.
		/// </summary>
		public virtual unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker DefaultTracker {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getDefaultTracker' and count(parameter)=0]"
			[Register ("getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetDefaultTrackerHandler")]
			get {
				if (id_getDefaultTracker == IntPtr.Zero)
					id_getDefaultTracker = JNIEnv.GetMethodID (class_ref, "getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				try {
					// When a managed subclass overrides this property and calls base, a virtual
					// Java call would land on the subclass's Java override and loop back into it,
					// so those objects use a nonvirtual call on ThresholdClass instead. For
					// example, if Foo derives from GoogleAnalytics, GetType() returns Foo, which
					// differs from ThresholdType, so the else branch runs. That branch looks up
					// its method ID on every call rather than caching it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallObjectMethod (Handle, id_getDefaultTracker), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setDefaultTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
			[Register ("setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
			set {
				if (id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
					id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_isDebugEnabled;
		static Delegate GetIsDebugEnabledHandler ()
		{
			if (cb_isDebugEnabled == null)
				cb_isDebugEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDebugEnabled);
			return cb_isDebugEnabled;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides IsDebugEnabled; the JNI boolean maps
		/// directly to the bool return value.
		/// </summary>
		static bool n_IsDebugEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDebugEnabled;
		}

		static IntPtr id_isDebugEnabled;
		/// <summary>
		/// Read-only property: the Java class is bound with a getter (isDebugEnabled) here and a
		/// separate setDebug method further down, not a property setter.
		/// </summary>
		public virtual unsafe bool IsDebugEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='isDebugEnabled' and count(parameter)=0]"
			[Register ("isDebugEnabled", "()Z", "GetIsDebugEnabledHandler")]
			get {
				if (id_isDebugEnabled == IntPtr.Zero)
					id_isDebugEnabled = JNIEnv.GetMethodID (class_ref, "isDebugEnabled", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isDebugEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDebugEnabled", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static Delegate GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Both the GoogleAnalytics and the Tracker handles are borrowed, so the Java caller keeps
		/// both references after this returns.
		/// </summary>
		static void n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker p0 = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseTracker (p0);
		}

		static IntPtr id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='closeTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
		[Register ("closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
		public virtual unsafe void CloseTracker (global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker p0)
		{
			if (id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
				id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
			try {
				// new JValue(p0) passes the tracker wrapper's existing Java handle, so no extra
				// reference needs releasing afterwards.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// getInstance is static, so it uses a static method ID and its Register entry names no
		/// handler: a static method cannot be overridden, so nothing calls back into managed code.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;", "")]
		public static unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics GetInstance (global::Android.Content.Context p0)
		{
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;");
			try {
				// The Java singleton is called directly on the class, with no threshold check. The
				// returned local reference is handed over to the wrapper, which takes ownership of
				// it.
				global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __ret = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_getTracker_Ljava_lang_String_;
		static Delegate GetGetTracker_Ljava_lang_String_Handler ()
		{
			if (cb_getTracker_Ljava_lang_String_ == null)
				cb_getTracker_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTracker_Ljava_lang_String_);
			return cb_getTracker_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the tracker name as a java.lang.String handle; it is copied into a managed
		/// string without taking ownership, and the tracker returned by the managed override goes
		/// back as a new local reference.
		/// </summary>
		static IntPtr n_GetTracker_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTracker (p0));
			return __ret;
		}

		static IntPtr id_getTracker_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getTracker' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;", "GetGetTracker_Ljava_lang_String_Handler")]
		public virtual unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker GetTracker (string p0)
		{
			if (id_getTracker_Ljava_lang_String_ == IntPtr.Zero)
				id_getTracker_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;");
			// The managed string is copied into a new Java string whose local reference this
			// method owns and must release.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallObjectMethod (Handle, id_getTracker_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The string's local reference is deleted only after the call returns, since the
				// Java method reads it during the call, and also when the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
		static Delegate GetRequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_Handler ()
		{
			if (cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ == null)
				cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_);
			return cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
		}

		/// <summary>
		/// The callback handle is borrowed. GetObject returns the managed object itself if the
		/// callback came from C#, and otherwise wraps the Java object in IAppOptOutCallbackInvoker.
		/// </summary>
		static void n_RequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics.IAppOptOutCallback p0 = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics.IAppOptOutCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RequestAppOptOut (p0);
		}

		static IntPtr id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='requestAppOptOut' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.GoogleAnalytics.AppOptOutCallback']]"
		[Register ("requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V", "GetRequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_Handler")]
		public virtual unsafe void RequestAppOptOut (global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics.IAppOptOutCallback p0)
		{
			if (id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ == IntPtr.Zero)
				id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ = JNIEnv.GetMethodID (class_ref, "requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V"), new JValue (p0));
			} finally {
			}
		}

		static Delegate cb_sendHit_Ljava_util_Map_;
		static Delegate GetSendHit_Ljava_util_Map_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_ == null)
				cb_sendHit_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_);
			return cb_sendHit_Ljava_util_Map_;
		}

		static void n_SendHit_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java map is viewed as a managed dictionary of strings without taking ownership
			// of its handle.
			global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0);
		}

		static IntPtr id_sendHit_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='sendHit' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("sendHit", "(Ljava/util/Map;)V", "GetSendHit_Ljava_util_Map_Handler")]
		public virtual unsafe void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_sendHit_Ljava_util_Map_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;)V");
			// The managed dictionary is turned into a Java map local reference for the call, and
			// that reference has to be deleted afterwards.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendHit", "(Ljava/util/Map;)V"), new JValue (native_p0));
			} finally {
				// The map handle made above is released after the call, also when it throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setAppOptOut_Z;
		static Delegate GetSetAppOptOut_ZHandler ()
		{
			if (cb_setAppOptOut_Z == null)
				cb_setAppOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAppOptOut_Z);
			return cb_setAppOptOut_Z;
		}

		/// <summary>
		/// The JNI boolean arrives already converted to bool, so no handle has to be unwrapped
		/// besides the this-reference.
		/// </summary>
		static void n_SetAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAppOptOut (p0);
		}

		static IntPtr id_setAppOptOut_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setAppOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAppOptOut", "(Z)V", "GetSetAppOptOut_ZHandler")]
		public virtual unsafe void SetAppOptOut (bool p0)
		{
			if (id_setAppOptOut_Z == IntPtr.Zero)
				id_setAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "setAppOptOut", "(Z)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAppOptOut_Z, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppOptOut", "(Z)V"), new JValue (p0));
			} finally {
			}
		}

		static Delegate cb_setDebug_Z;
		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides SetDebug.
		/// </summary>
		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (p0);
		}

		static IntPtr id_setDebug_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
		public virtual unsafe void SetDebug (bool p0)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetMethodID (class_ref, "setDebug", "(Z)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDebug_Z, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDebug", "(Z)V"), new JValue (p0));
			} finally {
			}
		}


		/// <summary>
		/// Wraps a Java object that implements the opt-out callback, so that Java callbacks can be
		/// used through the managed IAppOptOutCallback interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback", DoNotGenerateAcw=true)]
		internal class IAppOptOutCallbackInvoker : global::Java.Lang.Object, IAppOptOutCallback {

			/// <summary>
			/// Global reference to the wrapped object's actual Java class, held per instance;
			/// method IDs are resolved against it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Validate runs before the base constructor stores the handle, so an object of the
			/// wrong Java type throws InvalidCastException before any wrapper state is set up.
			/// </summary>
			public IAppOptOutCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current JNI
				// frame, so it is promoted to a global reference and the local one is deleted at
				// once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IAppOptOutCallbackInvoker); }
			}

			/// <summary>
			/// Resolved once when the type initializes and used only by Validate for the
			/// instance-of check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback");
			public static new IAppOptOutCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAppOptOutCallback> (handle, transfer);
			}

			/// <summary>
			/// Returns the handle unchanged when it is an instance of AppOptOutCallback; otherwise
			/// the exception message names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.GoogleAnalytics.AppOptOutCallback"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted and then zeroed, so a second Dispose does not
			/// delete it again; base.Dispose then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			static Delegate cb_reportAppOptOut_Z;
			static Delegate GetReportAppOptOut_ZHandler ()
			{
				if (cb_reportAppOptOut_Z == null)
					cb_reportAppOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ReportAppOptOut_Z);
				return cb_reportAppOptOut_Z;
			}

			/// <summary>
			/// Java calls this when the callback object is implemented in C#; GetObject maps the
			/// borrowed handle back to that managed implementation.
			/// </summary>
			static void n_ReportAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				IAppOptOutCallback __this = global::Java.Lang.Object.GetObject<IAppOptOutCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ReportAppOptOut (p0);
			}

			/// <summary>
			/// This ID is kept per instance instead of static, since it is resolved against this
			/// object's own class_ref, which can differ from one wrapped object to the next.
			/// </summary>
			IntPtr id_reportAppOptOut_Z;
			public unsafe void ReportAppOptOut (bool p0)
			{
				if (id_reportAppOptOut_Z == IntPtr.Zero)
					id_reportAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "reportAppOptOut", "(Z)V");
				// The call is always virtual, so the wrapped Java object's own reportAppOptOut
				// implementation runs.
				JNIEnv.CallVoidMethod (Handle, id_reportAppOptOut_Z, new JValue (p0));
			}

		}

		/// <summary>
		/// The third Register argument names the invoker type, which the runtime uses to wrap Java
		/// objects passed around as this interface. A C# class that implements it receives
		/// reportAppOptOut calls through the handler named on the method.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback", "", "Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics/IAppOptOutCallbackInvoker")]
		public interface IAppOptOutCallback : global::Android.Runtime.IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics.AppOptOutCallback']/method[@name='reportAppOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("reportAppOptOut", "(Z)V", "GetReportAppOptOut_ZHandler:Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics/IAppOptOutCallbackInvoker, AnalyticsV2")]
			void ReportAppOptOut (bool p0);

		}
	}
}
