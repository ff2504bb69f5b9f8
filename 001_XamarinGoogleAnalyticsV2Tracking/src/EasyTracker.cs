/*
 * Lets C# code call the Java EasyTracker class of the Google Analytics tracking library through
 * JNI. Each member looks up its JNI method ID on first use, keeps it in a static field, and then
 * calls into Java. Returned Java references are wrapped as managed objects that take over the
 * local reference. ActivityStart and ActivityStop also work in the other direction: a managed
 * subclass that overrides them is reached from Java through the handler delegates named in their
 * Register attributes. Every lookup depends on class_ref, which resolves and caches the Java class
 * handle.
 */
using System;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/EasyTracker", DoNotGenerateAcw=true)]
	public class EasyTracker : global::Java.Lang.Object {
		/// <summary>
		/// Starts as zero. FindClass fills it through the ref argument on the first read of
		/// class_ref, and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class_ref, so every method ID here is looked up on EasyTracker's own Java
		/// class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/EasyTracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let ActivityStart and ActivityStop tell whether the
		/// runtime type is exactly this binding class or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EasyTracker); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument says whether this wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected EasyTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getInstance;
		public static global::Xamarin.GoogleAnalyticsV2.Tracking.EasyTracker Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;", "GetGetInstanceHandler")]
			get {
				// The static method ID is looked up only once and reused on every later read of
				// Instance.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/EasyTracker;");
				// TransferLocalRef hands the local reference returned by getInstance to the
				// wrapper, so the wrapper is responsible for it.
				return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.EasyTracker> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getTracker;
		public static global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker Tracker {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='getTracker' and count(parameter)=0]"
			[Register ("getTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetTrackerHandler")]
			get {
				// Works like Instance, with its own cached ID for getTracker. It returns a Tracker
				// wrapper, not an EasyTracker.
				if (id_getTracker == IntPtr.Zero)
					id_getTracker = JNIEnv.GetStaticMethodID (class_ref, "getTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallStaticObjectMethod (class_ref, id_getTracker), JniHandleOwnership.TransferLocalRef);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Holds the delegate created by the handler getter. It is created on the first request and
		/// then shared.
		/// </summary>
		static Delegate cb_activityStart_Landroid_app_Activity_;

		/// <summary>
		/// The Register attribute on ActivityStart names this method. It gives the runtime the
		/// native entry point when a managed subclass overrides ActivityStart.
		/// </summary>
		static Delegate GetActivityStart_Landroid_app_Activity_Handler ()
		{
			if (cb_activityStart_Landroid_app_Activity_ == null)
				cb_activityStart_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_ActivityStart_Landroid_app_Activity_);
			return cb_activityStart_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java calls into this method. Both references stay owned by Java (DoNotTransfer), and the
		/// virtual call runs the managed override.
		/// </summary>
		static void n_ActivityStart_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.EasyTracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.EasyTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityStart (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_activityStart_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='activityStart' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("activityStart", "(Landroid/app/Activity;)V", "GetActivityStart_Landroid_app_Activity_Handler")]
		public virtual void ActivityStart (global::Android.App.Activity p0)
		{
			if (id_activityStart_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStart_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStart", "(Landroid/app/Activity;)V");

			// An exact EasyTracker makes a normal virtual Java call. A subclass makes a nonvirtual
			// call to Java's own activityStart, so calling base.ActivityStart from an override
			// does not loop back into that override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_activityStart_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "activityStart", "(Landroid/app/Activity;)V"), new JValue (p0));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for ActivityStop, built the same way as the one for ActivityStart.
		/// </summary>
		static Delegate cb_activityStop_Landroid_app_Activity_;

		static Delegate GetActivityStop_Landroid_app_Activity_Handler ()
		{
			if (cb_activityStop_Landroid_app_Activity_ == null)
				cb_activityStop_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_ActivityStop_Landroid_app_Activity_);
			return cb_activityStop_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java's entry into a managed ActivityStop override. Neither reference is taken over.
		/// </summary>
		static void n_ActivityStop_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.EasyTracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.EasyTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityStop (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_activityStop_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='EasyTracker']/method[@name='activityStop' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("activityStop", "(Landroid/app/Activity;)V", "GetActivityStop_Landroid_app_Activity_Handler")]
		public virtual void ActivityStop (global::Android.App.Activity p0)
		{
			if (id_activityStop_Landroid_app_Activity_ == IntPtr.Zero)
				id_activityStop_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "activityStop", "(Landroid/app/Activity;)V");

			// Same choice as in ActivityStart: a subclass calls Java's implementation nonvirtually
			// so that a base call does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_activityStop_Landroid_app_Activity_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "activityStop", "(Landroid/app/Activity;)V"), new JValue (p0));
		}

	}
}
