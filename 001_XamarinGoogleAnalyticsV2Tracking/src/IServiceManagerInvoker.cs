/*
 * Lets managed code drive a Java service-manager object through three calls: dispatching, setting
 * a dispatch period and reporting connectivity. It also provides static callbacks so Java can
 * invoke a managed implementation of the same three methods. The constructor validates the handle
 * and keeps a global reference to the object's runtime class. Each method uses that reference to
 * look up its Java method ID on the first call and then caches it. Dispose releases that class
 * reference and zeroes it before the base object is disposed.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
    [global::Android.Runtime.Register ("com/google/analytics/tracking/android/ServiceManager", DoNotGenerateAcw=true)]
    internal class IServiceManagerInvoker : global::Java.Lang.Object, IServiceManager {

		IntPtr class_ref;


		/// <summary>
		/// Validate rejects a handle of the wrong Java type before the base constructor takes
		/// ownership. The class reference is then made global so that it outlives the current
		/// native call.
		/// </summary>
		public IServiceManagerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IServiceManagerInvoker); }
		}

		public static new IServiceManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IServiceManager> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.ServiceManager"));
			return handle;
		}

		#pragma warning disable 1591

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The callback delegate is static and shared by all instances, and it is built once on
		/// first request. The method ID beside it is per instance because it is looked up on each
		/// wrapper's own class reference.
		/// </summary>
		static Delegate cb_dispatch;
		IntPtr id_dispatch;
#pragma warning restore 1591

		public void Dispatch ()
		{
			// "()V" is the JNI signature of a method that takes no arguments and returns void.
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_dispatch);
		}
		
		static Delegate GetDispatchHandler ()
		{
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}

		static Delegate cb_setDispatchPeriod_I;
		IntPtr id_setDispatchPeriod_I;
#pragma warning restore 1591

		public void SetDispatchPeriod (int p0)
		{
			if (id_setDispatchPeriod_I == IntPtr.Zero)
				id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");
			// The int is passed by value inside a JValue, so unlike a string argument it leaves no
			// local reference to free afterwards.
			JNIEnv.CallVoidMethod  (Handle, id_setDispatchPeriod_I, new JValue (p0));
		}
		
		static Delegate GetSetDispatchPeriod_IHandler ()
		{
			if (cb_setDispatchPeriod_I == null)
				cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
			return cb_setDispatchPeriod_I;
		}

		/// <summary>
		/// Java primitives arrive as plain int and bool values. Only the target object needs a
		/// lookup, and it is borrowed without taking ownership.
		/// </summary>
		static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDispatchPeriod (p0);
		}

		static Delegate cb_updateConnectivityStatus_Z;
		IntPtr id_updateConnectivityStatus_Z;
#pragma warning restore 1591

		public void UpdateConnectivityStatus (bool p0)
		{
			if (id_updateConnectivityStatus_Z == IntPtr.Zero)
				id_updateConnectivityStatus_Z = JNIEnv.GetMethodID (class_ref, "updateConnectivityStatus", "(Z)V");
			JNIEnv.CallVoidMethod  (Handle, id_updateConnectivityStatus_Z, new JValue (p0));
		}
		
		static Delegate GetUpdateConnectivityStatus_ZHandler ()
		{
			if (cb_updateConnectivityStatus_Z == null)
				cb_updateConnectivityStatus_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdateConnectivityStatus_Z);
			return cb_updateConnectivityStatus_Z;
		}

		static void n_UpdateConnectivityStatus_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateConnectivityStatus (p0);
		}

		/// <summary>
		/// Holds the class handle for the instance check in Validate and is found once at type
		/// initialisation.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ServiceManager");

	}
}
