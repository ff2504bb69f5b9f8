/*
 * Gives C# code the GAServiceManager object that Java's getInstance returns, and forwards
 * dispatch, setDispatchPeriod and updateConnectivityStatus to it through JNI. The class reference
 * and method IDs are looked up on first use and cached in static fields. Java calls into managed
 * overrides arrive through the n_ static methods via delegates built by the Get...Handler methods.
 * Each outgoing instance call is non-virtual on the Java class when the instance is a managed
 * subclass.
 */
using System;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	/// <summary>
	/// DoNotGenerateAcw=true: the existing Java class is bound as is, with no Java wrapper class
	/// produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GAServiceManager", DoNotGenerateAcw=true)]
	public class GAServiceManager : global::Java.Lang.Object, global::Xamarin.GoogleAnalyticsV2.Tracking.IServiceManager {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Class reference cached in java_class_handle by FindClass on the first read.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GAServiceManager", ref java_class_handle);
			}
		}
	
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return typeof (GAServiceManager); }
		}
	
		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper owns it.
		/// </summary>
		protected GAServiceManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getInstance;
		/// <summary>
		/// A static Java method, so no virtual/non-virtual choice is needed; GetObject with
		/// TransferLocalRef gives back a managed wrapper for the returned object and takes over the
		/// local reference.
		/// </summary>
		public static global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;");
				return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls into dispatch, created on the first request.
		/// </summary>
		static Delegate cb_dispatch;

		static Delegate GetDispatchHandler ()
		{
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java this without taking ownership and calls Dispatch,
		/// so a managed override runs.
		/// </summary>
		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}
		#pragma warning restore 0169

		static IntPtr id_dispatch;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='dispatch' and count(parameter)=0]"
		[Register ("dispatch", "()V", "GetDispatchHandler")]
		public virtual void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");

			// Exact type: a virtual call through the cached ID. Subclass: a non-virtual call to
			// GAServiceManager's own dispatch, with the ID looked up on ThresholdClass on every
			// call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_dispatch);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dispatch", "()V"));
		}


		static Delegate cb_setDispatchPeriod_I;

		static Delegate GetSetDispatchPeriod_IHandler ()
		{
			if (cb_setDispatchPeriod_I == null)
				cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
			return cb_setDispatchPeriod_I;
		}

		/// <summary>
		/// The int period arrives as a plain value, so only this needs wrapping before the managed
		/// SetDispatchPeriod runs.
		/// </summary>
		static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDispatchPeriod (p0);
		}

		static IntPtr id_setDispatchPeriod_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='setDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDispatchPeriod", "(I)V", "GetSetDispatchPeriod_IHandler")]
		public virtual void SetDispatchPeriod (int p0)
		{
			// The period goes to Java unchanged; no range check happens on the managed side.
			if (id_setDispatchPeriod_I == IntPtr.Zero)
				id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDispatchPeriod_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDispatchPeriod", "(I)V"), new JValue (p0));
		}


		static Delegate cb_updateConnectivityStatus_Z;

		static Delegate GetUpdateConnectivityStatus_ZHandler ()
		{
			if (cb_updateConnectivityStatus_Z == null)
				cb_updateConnectivityStatus_Z = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, bool>) n_UpdateConnectivityStatus_Z);
			return cb_updateConnectivityStatus_Z;
		}

		/// <summary>
		/// The boolean connectivity flag is passed as is to the managed UpdateConnectivityStatus.
		/// </summary>
		static void n_UpdateConnectivityStatus_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GAServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateConnectivityStatus (p0);
		}

		static IntPtr id_updateConnectivityStatus_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='updateConnectivityStatus' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("updateConnectivityStatus", "(Z)V", "GetUpdateConnectivityStatus_ZHandler")]
		public virtual void UpdateConnectivityStatus (bool p0)
		{
			if (id_updateConnectivityStatus_Z == IntPtr.Zero)
				id_updateConnectivityStatus_Z = JNIEnv.GetMethodID (class_ref, "updateConnectivityStatus", "(Z)V");

			// Same call choice as Dispatch; the flag is sent as a JValue holding a JNI boolean.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_updateConnectivityStatus_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateConnectivityStatus", "(Z)V"), new JValue (p0));
		}

	}
}
