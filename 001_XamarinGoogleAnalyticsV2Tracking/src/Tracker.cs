/*
 * Exposes the Java class com/google/analytics/tracking/android/Tracker and its nested class
 * Tracker$SimpleModel to C# through JNI, with one managed member for each bound Java method. Each
 * outgoing member looks up a JNI method ID on first use and keeps it in a static field. It turns
 * C# strings and dictionaries into JNI local references, then calls Java. The call is virtual when
 * the object is exactly the bound type and nonvirtual on the bound class when it is a managed
 * subclass. Afterwards it releases the argument references and converts any result back to C#. The
 * static Get…Handler methods named in each Register attribute build and cache delegates to the n_
 * callbacks. Through these Java calls back into managed code: each callback recovers the managed
 * peer, converts the JNI arguments and invokes the matching virtual member, so a C# override runs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Tracker", DoNotGenerateAcw=true)]
	public class Tracker : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class handle for the Java Tracker class once class_ref has resolved it,
		/// and starts as IntPtr.Zero. The new modifier hides the member of the same name on
		/// Java.Lang.Object, so this type keeps a handle of its own rather than reading the base
		/// one.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Resolves the Java class on first use and then returns the stored handle. Every method ID
		/// below is looked up against this class, and ThresholdClass returns it as well. Under JNI
		/// rules, an ID taken from this class also works on instances of its Java subclasses.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The field is passed by ref so the lookup can store its result there for later
				// reads. The slash-separated name is the JNI form of the class name, and it names
				// the same class as the Register attribute on the type.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding stands for. The nonvirtual
		/// branch of every member below calls into whatever class this returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member. Only an object whose runtime type is exactly
		/// Tracker takes the path with the cached ID and virtual dispatch. Any managed subclass
		/// takes the nonvirtual branch instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Tracker); }
		}

		#pragma warning disable 1591

		/// <summary>
		/// The only constructor, so every Tracker, including any managed subclass, is built around
		/// an existing JNI reference. transfer tells the base class whether it takes over that
		/// reference or only borrows it; this body adds no state of its own.
		/// </summary>
		protected Tracker (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Method ID for getAppId, filled on first use and then shared by all instances;
		/// IntPtr.Zero means it has not been looked up yet. The signature ()Ljava/lang/String; is a
		/// method with no arguments that returns a java.lang.String.
		/// </summary>
		static IntPtr id_getAppId;
		/// <summary>
		/// Method ID for setAppId, kept apart from the getter's because a JNI method ID identifies
		/// exactly one name and signature pair.
		/// </summary>
		static IntPtr id_setAppId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getAppId' and count(parameter)=0]"
		public virtual unsafe string AppId {
			// Binds the getter to Java getAppId. The third string names GetGetAppIdHandler below,
			// which supplies the callback Java uses when a managed subclass overrides AppId.
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				const string __id = "getAppId.()Ljava/lang/String;";
				// The lookup runs once, against class_ref, and must come before the fast path,
				// which passes the stored field straight to JNI.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// The Java result arrives as a local reference. TransferLocalRef hands it to
				// JNIEnv.GetString, which makes the C# string and takes over releasing that
				// reference, so no DeleteLocalRef follows.
				try {
					// For an exact Tracker, Java resolves getAppId on the object's own class
					// through the cached ID. For a managed subclass, the Java peer can route
					// getAppId back to the managed override through n_GetAppId. The nonvirtual
					// call on ThresholdClass runs Tracker's own Java code instead, so base.AppId
					// inside an override does not re-enter itself. That branch looks its method ID
					// up again on every call.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "getAppId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Binds the setter to Java setAppId, signature (Ljava/lang/String;)V: one String
			// argument and no result. Its connector is GetSetAppId_Ljava_lang_String_Handler
			// below.
			[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAppId.(Ljava/lang/String;)V";
				// The setter has its own lazy ID, filled independently of the getter's, so reading
				// AppId alone never looks up setAppId.
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				try {
					// Makes a java.lang.String from value as a JNI local reference; Java sees only
					// this reference. If Java keeps the string, it holds its own reference to it,
					// so deleting this one afterwards does not free the stored value.
					IntPtr native_value = JNIEnv.NewString (value);
					// Both branches pass the same native_value; they differ only in whether Java
					// dispatches virtually or Tracker's own setAppId runs.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppId", "(Ljava/lang/String;)V"), new JValue (native_value));
					// Frees the local reference as soon as the call returns, so repeated setter
					// calls on one thread do not pile up entries in its local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				} finally {
				}
			}
		}


		/// <summary>
		/// Method ID for getAppInstallerId, using the same lazy first-use lookup as AppId.
		/// </summary>
		static IntPtr id_getAppInstallerId;
		/// <summary>
		/// Method ID for setAppInstallerId, which takes a String argument and returns nothing.
		/// </summary>
		static IntPtr id_setAppInstallerId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getAppInstallerId' and count(parameter)=0]"
		public virtual unsafe string AppInstallerId {
			// Connects the getter to Java getAppInstallerId and to GetGetAppInstallerIdHandler for
			// calls coming from Java.
			[Register ("getAppInstallerId", "()Ljava/lang/String;", "GetGetAppInstallerIdHandler")]
			get {
				const string __id = "getAppInstallerId.()Ljava/lang/String;";
				// Looks the ID up once; every later read of the property skips the lookup on the
				// exact-type path.
				if (id_getAppInstallerId == IntPtr.Zero)
					id_getAppInstallerId = JNIEnv.GetMethodID (class_ref, "getAppInstallerId", "()Ljava/lang/String;");
				try {
					// Same dispatch choice as AppId: the exact type uses the cached ID, while a
					// subclass calls Tracker's Java getter nonvirtually. The returned String
					// reference is handed to GetString, which releases it.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "getAppInstallerId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Connects the setter to Java setAppInstallerId; the connector string matches the
			// handler method further down.
			[Register ("setAppInstallerId", "(Ljava/lang/String;)V", "GetSetAppInstallerId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAppInstallerId.(Ljava/lang/String;)V";
				if (id_setAppInstallerId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppInstallerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppInstallerId", "(Ljava/lang/String;)V");
				try {
					// Turns value into a fresh local String reference for this one call. The
					// n_SetAppInstallerId callback does the reverse when Java calls into managed
					// code.
					IntPtr native_value = JNIEnv.NewString (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppInstallerId", "(Ljava/lang/String;)V"), new JValue (native_value));
					// Released after whichever branch ran, because the reference was created
					// before the branch.
					JNIEnv.DeleteLocalRef (native_value);
				} finally {
				}
			}
		}


		/// <summary>
		/// Method ID for getExceptionParser. The Java type
		/// com/google/analytics/tracking/android/ExceptionParser is bound on the C# side as the
		/// interface IExceptionParser, so the property is typed as an interface.
		/// </summary>
		static IntPtr id_getExceptionParser;
		/// <summary>
		/// Method ID for setExceptionParser, whose single argument is an ExceptionParser object
		/// reference.
		/// </summary>
		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getExceptionParser' and count(parameter)=0]"
		public virtual unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser ExceptionParser {
			// Binds the getter to Java getExceptionParser and to GetGetExceptionParserHandler
			// below.
			[Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				const string __id = "getExceptionParser.()Lcom/google/analytics/tracking/android/ExceptionParser;";
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				try {
					// Passes the returned reference with TransferLocalRef to
					// Java.Lang.Object.GetObject<IExceptionParser>. That call yields a managed
					// object implementing the interface and takes over the local reference.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser> (JNIEnv.CallObjectMethod (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Binds the setter to Java setExceptionParser, signature
			// (Lcom/google/analytics/tracking/android/ExceptionParser;)V.
			[Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				const string __id = "setExceptionParser.(Lcom/google/analytics/tracking/android/ExceptionParser;)V";
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				try {
					// value is already a Java-backed object, so JValue carries its existing
					// handle. No new local reference is created, which is why this setter, unlike
					// the string setters, has no DeleteLocalRef.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V"), new JValue (value));
				} finally {
				}
			}
		}


		/// <summary>
		/// Method ID for isAnonymizeIpEnabled, signature ()Z: no arguments and a boolean result.
		/// The property is read-only here; the value is changed through SetAnonymizeIp, which has
		/// an ID of its own.
		/// </summary>
		static IntPtr id_isAnonymizeIpEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='isAnonymizeIpEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsAnonymizeIpEnabled {
			// Binds the getter to Java isAnonymizeIpEnabled and to GetIsAnonymizeIpEnabledHandler
			// below.
			[Register ("isAnonymizeIpEnabled", "()Z", "GetIsAnonymizeIpEnabledHandler")]
			get {
				const string __id = "isAnonymizeIpEnabled.()Z";
				if (id_isAnonymizeIpEnabled == IntPtr.Zero)
					id_isAnonymizeIpEnabled = JNIEnv.GetMethodID (class_ref, "isAnonymizeIpEnabled", "()Z");
				try {
					// A boolean comes back as a primitive, so unlike the string getters there is
					// no reference to convert or release. CallBooleanMethod returns the C# bool
					// directly.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isAnonymizeIpEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "isAnonymizeIpEnabled", "()Z"));
				} finally {
				}
			}
		}


		/// <summary>
		/// Method ID for getSampleRate. Java double, the letter D in ()D, maps straight to C#
		/// double.
		/// </summary>
		static IntPtr id_getSampleRate;
		/// <summary>
		/// Method ID for setSampleRate, signature (D)V: one double argument and no result.
		/// </summary>
		static IntPtr id_setSampleRate_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getSampleRate' and count(parameter)=0]"
		public virtual unsafe double SampleRate {
			// Binds the getter to Java getSampleRate and to GetGetSampleRateHandler below.
			[Register ("getSampleRate", "()D", "GetGetSampleRateHandler")]
			get {
				const string __id = "getSampleRate.()D";
				if (id_getSampleRate == IntPtr.Zero)
					id_getSampleRate = JNIEnv.GetMethodID (class_ref, "getSampleRate", "()D");
				try {
					// The result is a primitive again; CallDoubleMethod returns the number itself,
					// with nothing to free.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod (Handle, id_getSampleRate);
					else
						return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "getSampleRate", "()D"));
				} finally {
				}
			}
			// Binds the setter to Java setSampleRate and to GetSetSampleRate_DHandler below.
			[Register ("setSampleRate", "(D)V", "GetSetSampleRate_DHandler")]
			set {
				const string __id = "setSampleRate.(D)V";
				if (id_setSampleRate_D == IntPtr.Zero)
					id_setSampleRate_D = JNIEnv.GetMethodID (class_ref, "setSampleRate", "(D)V");
				try {
					// value travels inside JValue as a primitive double, so no local reference
					// exists and none is deleted. No range check happens in this wrapper; for
					// example 12.5 reaches Java as 12.5.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSampleRate_D, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleRate", "(D)V"), new JValue (value));
				} finally {
				}
			}
		}


		/// <summary>
		/// Method ID for getTrackingId. Only the getter is bound, so TrackingId is read-only from
		/// C#.
		/// </summary>
		static IntPtr id_getTrackingId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='getTrackingId' and count(parameter)=0]"
		public virtual unsafe string TrackingId {
			// Binds the getter to Java getTrackingId and to GetGetTrackingIdHandler below.
			[Register ("getTrackingId", "()Ljava/lang/String;", "GetGetTrackingIdHandler")]
			get {
				const string __id = "getTrackingId.()Ljava/lang/String;";
				if (id_getTrackingId == IntPtr.Zero)
					id_getTrackingId = JNIEnv.GetMethodID (class_ref, "getTrackingId", "()Ljava/lang/String;");
				try {
					// Same shape as the AppId getter: a virtual call for an exact Tracker and a
					// nonvirtual call on ThresholdClass for a subclass. In both cases the String
					// reference is handed to GetString.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "getTrackingId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		/// <summary>
		/// Method ID for isUseSecure. The Java getter uses the is prefix, and the C# property
		/// UseSecure joins it with the setter.
		/// </summary>
		static IntPtr id_isUseSecure;
		/// <summary>
		/// Method ID for setUseSecure, signature (Z)V: one boolean argument.
		/// </summary>
		static IntPtr id_setUseSecure_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='isUseSecure' and count(parameter)=0]"
		public virtual unsafe bool UseSecure {
			// Binds the getter to Java isUseSecure and to GetIsUseSecureHandler below.
			[Register ("isUseSecure", "()Z", "GetIsUseSecureHandler")]
			get {
				const string __id = "isUseSecure.()Z";
				if (id_isUseSecure == IntPtr.Zero)
					id_isUseSecure = JNIEnv.GetMethodID (class_ref, "isUseSecure", "()Z");
				try {
					// The boolean result needs no conversion or cleanup.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isUseSecure);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "isUseSecure", "()Z"));
				} finally {
				}
			}
			// Binds the setter to Java setUseSecure and to GetSetUseSecure_ZHandler below.
			[Register ("setUseSecure", "(Z)V", "GetSetUseSecure_ZHandler")]
			set {
				const string __id = "setUseSecure.(Z)V";
				if (id_setUseSecure_Z == IntPtr.Zero)
					id_setUseSecure_Z = JNIEnv.GetMethodID (class_ref, "setUseSecure", "(Z)V");
				try {
					// The bool is passed inside JValue as a JNI boolean. As with the other
					// primitives, nothing is allocated, so nothing is released afterwards.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setUseSecure_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUseSecure", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for close, signature ()V. The wrapper only forwards the call; it does not
		/// dispose the managed object or touch its handle.
		/// </summary>
		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// The ID is filled lazily like the property IDs, so the first Close performs the
			// lookup.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {
				// An exact Tracker uses the cached ID. A subclass calls Tracker's Java close
				// nonvirtually, so Close invoked as base from an override reaches Java rather than
				// looping.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for constructEvent. The n_ConstructEvent callback names its four arguments
		/// category, action, label and value, the last a boxed java.lang.Long. The method returns a
		/// java.util.Map of String to String.
		/// </summary>
		static IntPtr id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;", "GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			const string __id = "constructEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;";
			// Looked up on first call against class_ref with the full four-argument signature; a
			// different argument list would need its own ID.
			if (id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;");
			try {
				// p0, p1 and p2, the category, action and label, each become a separate local
				// String reference, and all three are deleted after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// __ret is set in either branch and returned only after the argument references
				// are released, which is why the cleanup sits between the call and the return.
				global::System.Collections.Generic.IDictionary<string, string> __ret;
				// p3 is a Java.Lang.Long wrapper and goes in by its handle, so no reference is
				// made for it. The Map result is passed with TransferLocalRef to
				// JavaDictionary<string,string>.FromJniHandle. That call produces the IDictionary
				// for the caller and takes over the returned reference.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
				// The order of the three deletes does not matter. Each frees one argument
				// reference, and the Java map keeps its own references to any strings it stores.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// Returns the dictionary produced from the Java Map; its keys and values are C#
				// strings.
				return __ret;
			} finally {
			}
		}


		/// <summary>
		/// Method ID for constructException, signature (Ljava/lang/String;Z)Ljava/util/Map;. The
		/// callback names the arguments description and isFatal.
		/// </summary>
		static IntPtr id_constructException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("constructException", "(Ljava/lang/String;Z)Ljava/util/Map;", "GetConstructException_Ljava_lang_String_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructException (string p0, bool p1)
		{
			const string __id = "constructException.(Ljava/lang/String;Z)Ljava/util/Map;";
			// Has its own lazy ID, separate from constructRawException, because the two signatures
			// differ.
			if (id_constructException_Ljava_lang_String_Z == IntPtr.Zero)
				id_constructException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;");
			try {
				// Only the description needs a local reference; the boolean p1 rides in JValue as
				// a primitive.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::System.Collections.Generic.IDictionary<string, string> __ret;
				// Dispatch follows the usual rule, and the returned Map reference is handed to
				// FromJniHandle with TransferLocalRef.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;"), new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				// Frees the one argument reference before returning the converted map.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			} finally {
			}
		}


		/// <summary>
		/// Method ID for constructRawException: an optional description, a java.lang.Throwable
		/// named thrown and an isFatal boolean, as the callback names them. The result is a
		/// java.util.Map.
		/// </summary>
		static IntPtr id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructRawException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;", "GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructRawException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			const string __id = "constructRawException.(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;";
			// The signature string must list all three argument types in order, or the lookup
			// finds a different method or none.
			if (id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;");
			try {
				// Only p0 is converted. p1 must be a Java-side Throwable wrapper, not a .NET
				// exception, and it is passed by its existing handle, so native_p0 is the only
				// reference deleted afterwards.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::System.Collections.Generic.IDictionary<string, string> __ret;
				// JValue order matches the Java parameter order: description reference, Throwable
				// handle, then the boolean.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;"), new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
				// Releases the description reference; the Throwable's handle belongs to its
				// wrapper and is left alone.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			} finally {
			}
		}


		/// <summary>
		/// Method ID for constructSocial: three strings the callback calls network, action and
		/// target, returning a java.util.Map.
		/// </summary>
		static IntPtr id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructSocial (string p0, string p1, string p2)
		{
			const string __id = "constructSocial.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;";
			// The lookup runs once per process for this signature; every later call reuses the
			// stored ID on the fast path.
			if (id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			try {
				// Makes three local String references in argument order. The same three are
				// deleted after the call whichever branch ran.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				global::System.Collections.Generic.IDictionary<string, string> __ret;
				// The map result goes through FromJniHandle with TransferLocalRef, the same as in
				// the other construct methods.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
				// Frees the three argument references before returning.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				return __ret;
			} finally {
			}
		}


		/// <summary>
		/// Method ID for constructTiming. The J in its signature is a primitive long placed between
		/// strings: category, intervalInMilliseconds, name and label, as the callback names them. A
		/// java.util.Map comes back.
		/// </summary>
		static IntPtr id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTiming (string p0, long p1, string p2, string p3)
		{
			const string __id = "constructTiming.(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;";
			// Looked up once with the J in place; the primitive long is part of the signature, so
			// the ID is specific to this argument layout.
			if (id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			try {
				// p1 is a long and needs no conversion, so local references are made only for p0,
				// p2 and p3. The variable names keep the parameter index, which is why there is no
				// native_p1. A call with 250 as p1 hands 250 to Java as a jlong inside JValue.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				global::System.Collections.Generic.IDictionary<string, string> __ret;
				// Arguments go in Java order: native_p0, the raw p1, native_p2, native_p3. JValue
				// arguments are untyped to the compiler, so a swapped pair would still compile but
				// would not match the Java signature.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
				// Deletes exactly the three references made above; the long never had one.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				return __ret;
			} finally {
			}
		}


		/// <summary>
		/// Method ID for constructTransaction, which takes a single
		/// com/google/analytics/tracking/android/Transaction and returns a map. Transaction is a
		/// bound Java type, so the argument is passed by its handle.
		/// </summary>
		static IntPtr id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='constructTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;", "GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> ConstructTransaction (global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction p0)
		{
			const string __id = "constructTransaction.(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;";
			// As with every method here, the ID is resolved once on first use and shared by all
			// instances.
			if (id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;");
			try {
				// No argument references are created, so the method goes straight from the call to
				// returning __ret.
				global::System.Collections.Generic.IDictionary<string, string> __ret;
				// Virtual call for an exact Tracker, nonvirtual call on ThresholdClass for a
				// subclass; either way FromJniHandle takes over the returned Map reference.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}


		/// <summary>
		/// Method ID for get(String), which returns a String; the callback calls the argument key.
		/// SimpleModel has a field with the same name, but it is a separate static on the nested
		/// class and holds the ID of SimpleModel's own get.
		/// </summary>
		static IntPtr id_get_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
		public virtual unsafe string Get (string p0)
		{
			const string __id = "get.(Ljava/lang/String;)Ljava/lang/String;";
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			try {
				// The key becomes a local String reference that is deleted by hand. The returned
				// String reference is released by GetString through TransferLocalRef.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				string __ret;
				// __ret is assigned in both branches and returned only after the key's reference
				// has been deleted.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
						JNIEnv.GetMethodID (ThresholdClass, "get", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				// Frees the key reference; the returned string is already a managed copy by this
				// point.
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			} finally {
			}
		}


		/// <summary>
		/// Method ID for send(String, Map), whose callback names the arguments hitType and params:
		/// one string, a String-to-String map, and no result.
		/// </summary>
		static IntPtr id_send_Ljava_lang_String_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='send' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("send", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSend_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void Send (string p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			const string __id = "send.(Ljava/lang/String;Ljava/util/Map;)V";
			// Lazy lookup of the two-argument send; there is no other send overload in this
			// binding.
			if (id_send_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/lang/String;Ljava/util/Map;)V");
			try {
				// The hit type becomes a local String reference. The next line turns the C#
				// dictionary into a java.util.Map local reference through
				// JavaDictionary<string,string>.ToLocalJniHandle.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
				// Both references are passed in Java parameter order, string first and map second.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "send", "(Ljava/lang/String;Ljava/util/Map;)V"), new JValue (native_p0), new JValue (native_p1));
				// Both argument references are released after the call, the map's as well as the
				// string's.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for sendEvent. It takes the same four arguments as constructEvent (category,
		/// action, label and a boxed Long value) but returns nothing, so no result is converted.
		/// </summary>
		static IntPtr id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe void SendEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			const string __id = "sendEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V";
			// Its ID is independent of the trackEvent and constructEvent IDs even though all three
			// share the argument list, because the method names differ.
			if (id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			try {
				// Creates three local String references; p3 goes in by handle as a Java.Lang.Long.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// The argument order mirrors the JNI signature: three strings, then the Long.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
				// Frees the three string references after the void call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for the two-argument sendException: a description and an isFatal boolean. The
		/// overload that adds a Throwable needs its own ID because its JNI signature differs.
		/// </summary>
		static IntPtr id_sendException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("sendException", "(Ljava/lang/String;Z)V", "GetSendException_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SendException (string p0, bool p1)
		{
			const string __id = "sendException.(Ljava/lang/String;Z)V";
			// Lazy lookup with the two-argument signature (Ljava/lang/String;Z)V.
			if (id_sendException_Ljava_lang_String_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Z)V");
			try {
				// Only the description is turned into a local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The boolean is passed as a JNI primitive next to the string reference.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendException", "(Ljava/lang/String;Z)V"), new JValue (native_p0), new JValue (p1));
				// Frees the description reference.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for sendException(String, Throwable, boolean). C# chooses between the two
		/// SendException overloads by argument list; on the Java side the distinct signatures
		/// select the method.
		/// </summary>
		static IntPtr id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void SendException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			const string __id = "sendException.(Ljava/lang/String;Ljava/lang/Throwable;Z)V";
			// Resolved on first use with the three-argument signature.
			if (id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			try {
				// Only the optional description is converted. The Throwable goes in by handle and
				// the boolean as a primitive.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V"), new JValue (native_p0), new JValue (p1), new JValue (p2));
				// Frees the only reference created here.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for sendSocial: network, action and target strings, with no result.
		/// </summary>
		static IntPtr id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SendSocial (string p0, string p1, string p2)
		{
			const string __id = "sendSocial.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// The signature has three String arguments and V for void.
			if (id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			try {
				// Makes three local String references, deleted after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// Usual dispatch choice, passing the three references in order.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
				// Releases the three argument references in creation order.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for sendTiming. It has the same layout as constructTiming, with a long
		/// interval between strings, but a void result.
		/// </summary>
		static IntPtr id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SendTiming (string p0, long p1, string p2, string p3)
		{
			const string __id = "sendTiming.(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V";
			// Lazy lookup keyed on the J in the signature.
			if (id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			try {
				// The primitive long p1 is passed as is, so only p0, p2 and p3 become local
				// references.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				// Arguments are in Java order: category, interval, name, label.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
				// Deletes the three string references; the long needs no cleanup.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for sendTransaction, which takes one Transaction object and returns nothing.
		/// </summary>
		static IntPtr id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe void SendTransaction (global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction p0)
		{
			const string __id = "sendTransaction.(Lcom/google/analytics/tracking/android/Transaction;)V";
			// Lazy lookup of the one-argument signature.
			if (id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			try {
				// The Transaction wrapper is passed by handle, so there is nothing to create or
				// free around the call.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V"), new JValue (p0));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for sendView with no arguments, signature ()V. The overload taking a screen
		/// name needs a separate ID because the signatures differ.
		/// </summary>
		static IntPtr id_sendView;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendView' and count(parameter)=0]"
		[Register ("sendView", "()V", "GetSendViewHandler")]
		public virtual unsafe void SendView ()
		{
			const string __id = "sendView.()V";
			// Filled on the first SendView() call.
			if (id_sendView == IntPtr.Zero)
				id_sendView = JNIEnv.GetMethodID (class_ref, "sendView", "()V");
			try {
				// With no arguments, the call passes only the object handle and the method ID.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendView);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendView", "()V"));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for sendView(String); the callback names the argument screenName.
		/// </summary>
		static IntPtr id_sendView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='sendView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendView", "(Ljava/lang/String;)V", "GetSendView_Ljava_lang_String_Handler")]
		public virtual unsafe void SendView (string p0)
		{
			const string __id = "sendView.(Ljava/lang/String;)V";
			// Lazy lookup of the one-argument overload.
			if (id_sendView_Ljava_lang_String_ == IntPtr.Zero)
				id_sendView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendView", "(Ljava/lang/String;)V");
			try {
				// The screen name becomes a local String reference for the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// Usual dispatch; a subclass reaches Tracker's Java sendView(String) nonvirtually.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendView_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendView", "(Ljava/lang/String;)V"), new JValue (native_p0));
				// Frees the screen name reference.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for set(String, String); the callback names the arguments key and value. Get
		/// above reads a value back by key.
		/// </summary>
		static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Set (string p0, string p1)
		{
			const string __id = "set.(Ljava/lang/String;Ljava/lang/String;)V";
			// Looked up once with the two-string signature.
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			try {
				// Both key and value become local String references before the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
				// Deletes both references after the call; each string Java stores keeps its own
				// reference.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setAnonymizeIp(boolean); the callback names the argument shouldAnonymize.
		/// The state is read back through IsAnonymizeIpEnabled.
		/// </summary>
		static IntPtr id_setAnonymizeIp_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAnonymizeIp' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAnonymizeIp", "(Z)V", "GetSetAnonymizeIp_ZHandler")]
		public virtual unsafe void SetAnonymizeIp (bool p0)
		{
			const string __id = "setAnonymizeIp.(Z)V";
			// Lazy lookup of (Z)V.
			if (id_setAnonymizeIp_Z == IntPtr.Zero)
				id_setAnonymizeIp_Z = JNIEnv.GetMethodID (class_ref, "setAnonymizeIp", "(Z)V");
			try {
				// The flag is a primitive, so there is no conversion or cleanup.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAnonymizeIp_Z, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnonymizeIp", "(Z)V"), new JValue (p0));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setAppName(String); the callback names the argument name.
		/// </summary>
		static IntPtr id_setAppName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppName", "(Ljava/lang/String;)V", "GetSetAppName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppName (string p0)
		{
			const string __id = "setAppName.(Ljava/lang/String;)V";
			// Resolved once for the (Ljava/lang/String;)V signature.
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			try {
				// The name becomes a local reference for the length of the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppName_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppName", "(Ljava/lang/String;)V"), new JValue (native_p0));
				// Released after the call.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setAppScreen(String); the callback names the argument appScreen.
		/// </summary>
		static IntPtr id_setAppScreen_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppScreen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppScreen", "(Ljava/lang/String;)V", "GetSetAppScreen_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppScreen (string p0)
		{
			const string __id = "setAppScreen.(Ljava/lang/String;)V";
			// Lazy lookup, as for the other setters.
			if (id_setAppScreen_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppScreen_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppScreen", "(Ljava/lang/String;)V");
			try {
				// Converts the screen string into a local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppScreen_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppScreen", "(Ljava/lang/String;)V"), new JValue (native_p0));
				// Frees that reference once Java returns.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setAppVersion(String); the callback names the argument appVersion.
		/// </summary>
		static IntPtr id_setAppVersion_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setAppVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppVersion", "(Ljava/lang/String;)V", "GetSetAppVersion_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAppVersion (string p0)
		{
			const string __id = "setAppVersion.(Ljava/lang/String;)V";
			// Lazy lookup of setAppVersion.
			if (id_setAppVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppVersion", "(Ljava/lang/String;)V");
			try {
				// The version string becomes a local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAppVersion_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppVersion", "(Ljava/lang/String;)V"), new JValue (native_p0));
				// Released after the call.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setCampaign(String); the callback names the argument name.
		/// </summary>
		static IntPtr id_setCampaign_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCampaign", "(Ljava/lang/String;)V", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCampaign (string p0)
		{
			const string __id = "setCampaign.(Ljava/lang/String;)V";
			// Resolved on first use.
			if (id_setCampaign_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaign_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaign", "(Ljava/lang/String;)V");
			try {
				// The campaign string becomes a local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCampaign_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCampaign", "(Ljava/lang/String;)V"), new JValue (native_p0));
				// Freed after the call.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		static IntPtr id_setCustomDimension_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomDimension' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setCustomDimension", "(ILjava/lang/String;)V", "GetSetCustomDimension_ILjava_lang_String_Handler")]
		public virtual unsafe void SetCustomDimension (int p0, string p1)
		{
			const string __id = "setCustomDimension.(ILjava/lang/String;)V";
			// Lazy lookup of (ILjava/lang/String;)V.
			if (id_setCustomDimension_ILjava_lang_String_ == IntPtr.Zero)
				id_setCustomDimension_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomDimension", "(ILjava/lang/String;)V");
			try {
				// Only the string value needs a local reference. The int index p0 goes first as a
				// primitive, matching the signature order.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCustomDimension_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomDimension", "(ILjava/lang/String;)V"), new JValue (p0), new JValue (native_p1));
				// Deletes the value reference; the index never had one.
				JNIEnv.DeleteLocalRef (native_p1);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setCustomDimensionsAndMetrics, which takes two maps. Dimensions map Java
		/// Integer keys to Strings, and metrics map Integer keys to Longs. The keys are
		/// Java.Lang.Integer objects, so callers build both dictionaries with Java boxed keys
		/// rather than C# int.
		/// </summary>
		static IntPtr id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomDimensionsAndMetrics' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.util.Map']]"
		[Register ("setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V", "GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler")]
		public virtual unsafe void SetCustomDimensionsAndMetrics (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> p0, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> p1)
		{
			const string __id = "setCustomDimensionsAndMetrics.(Ljava/util/Map;Ljava/util/Map;)V";
			// Looked up once; both arguments appear as java.util.Map in the signature whatever
			// their element types.
			if (id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V");
			try {
				// Each dictionary becomes its own java.util.Map local reference through
				// ToLocalJniHandle with the matching generic arguments.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (p0);
				IntPtr native_p1 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.ToLocalJniHandle (p1);
				// The two map references are passed in order, dimensions first and metrics second.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V"), new JValue (native_p0), new JValue (native_p1));
				// Both map references are released after the call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setCustomMetric(int, Long); the callback names the arguments index and
		/// value.
		/// </summary>
		static IntPtr id_setCustomMetric_ILjava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setCustomMetric' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Long']]"
		[Register ("setCustomMetric", "(ILjava/lang/Long;)V", "GetSetCustomMetric_ILjava_lang_Long_Handler")]
		public virtual unsafe void SetCustomMetric (int p0, global::Java.Lang.Long p1)
		{
			const string __id = "setCustomMetric.(ILjava/lang/Long;)V";
			// Lazy lookup of (ILjava/lang/Long;)V.
			if (id_setCustomMetric_ILjava_lang_Long_ == IntPtr.Zero)
				id_setCustomMetric_ILjava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setCustomMetric", "(ILjava/lang/Long;)V");
			try {
				// No local references are created: index is a primitive int, and value is a
				// Java.Lang.Long passed by its handle, so nothing is deleted afterwards.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCustomMetric_ILjava_lang_Long_, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomMetric", "(ILjava/lang/Long;)V"), new JValue (p0), new JValue (p1));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setReferrer(String); the callback names the argument appReferrer.
		/// </summary>
		static IntPtr id_setReferrer_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setReferrer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setReferrer", "(Ljava/lang/String;)V", "GetSetReferrer_Ljava_lang_String_Handler")]
		public virtual unsafe void SetReferrer (string p0)
		{
			const string __id = "setReferrer.(Ljava/lang/String;)V";
			// Resolved once.
			if (id_setReferrer_Ljava_lang_String_ == IntPtr.Zero)
				id_setReferrer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReferrer", "(Ljava/lang/String;)V");
			try {
				// The referrer string becomes a local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setReferrer_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReferrer", "(Ljava/lang/String;)V"), new JValue (native_p0));
				// Released once Java returns.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setStartSession(boolean); the callback names the argument startSession.
		/// </summary>
		static IntPtr id_setStartSession_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setStartSession' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setStartSession", "(Z)V", "GetSetStartSession_ZHandler")]
		public virtual unsafe void SetStartSession (bool p0)
		{
			const string __id = "setStartSession.(Z)V";
			// Lazy lookup of (Z)V for this method name.
			if (id_setStartSession_Z == IntPtr.Zero)
				id_setStartSession_Z = JNIEnv.GetMethodID (class_ref, "setStartSession", "(Z)V");
			try {
				// A primitive flag, so the call allocates nothing and needs no cleanup.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setStartSession_Z, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartSession", "(Z)V"), new JValue (p0));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for setThrottlingEnabled(boolean); the callback names the argument
		/// shouldThrottle.
		/// </summary>
		static IntPtr id_setThrottlingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='setThrottlingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setThrottlingEnabled", "(Z)V", "GetSetThrottlingEnabled_ZHandler")]
		public virtual unsafe void SetThrottlingEnabled (bool p0)
		{
			const string __id = "setThrottlingEnabled.(Z)V";
			// Resolved on the first call.
			if (id_setThrottlingEnabled_Z == IntPtr.Zero)
				id_setThrottlingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setThrottlingEnabled", "(Z)V");
			try {
				// The boolean goes in as a primitive JValue.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setThrottlingEnabled_Z, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThrottlingEnabled", "(Z)V"), new JValue (p0));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for trackEvent, with the same argument list as sendEvent: category, action,
		/// label and a boxed Long value.
		/// </summary>
		static IntPtr id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Long']]"
		[Register ("trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual unsafe void TrackEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			const string __id = "trackEvent.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V";
			// Lazy lookup under the trackEvent name.
			if (id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			try {
				// Makes three string references; the Long is passed by handle.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// Usual exact-type or subclass dispatch.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
				// Frees the three string references.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for the two-argument trackException (description, isFatal), separate from the
		/// Throwable overload below.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("trackException", "(Ljava/lang/String;Z)V", "GetTrackException_Ljava_lang_String_ZHandler")]
		public virtual unsafe void TrackException (string p0, bool p1)
		{
			const string __id = "trackException.(Ljava/lang/String;Z)V";
			// Lazy lookup of (Ljava/lang/String;Z)V.
			if (id_trackException_Ljava_lang_String_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Z)V");
			try {
				// Only the description is converted.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackException", "(Ljava/lang/String;Z)V"), new JValue (native_p0), new JValue (p1));
				// Freed after the call.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for trackException(String, Throwable, boolean): an optional description, the
		/// Throwable and isFatal.
		/// </summary>
		static IntPtr id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='boolean']]"
		[Register ("trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual unsafe void TrackException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			const string __id = "trackException.(Ljava/lang/String;Ljava/lang/Throwable;Z)V";
			// Resolved with the three-argument signature.
			if (id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			try {
				// Only the description becomes a local reference; the Throwable and the boolean
				// pass as is.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V"), new JValue (native_p0), new JValue (p1), new JValue (p2));
				// Releases the description reference.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for trackSocial: network, action and target strings.
		/// </summary>
		static IntPtr id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackSocial' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackSocial (string p0, string p1, string p2)
		{
			const string __id = "trackSocial.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// Lazy lookup of the three-string signature.
			if (id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			try {
				// Three local String references, created in argument order.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
				// All three are released after the call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for trackTiming: category, a primitive long interval, name and label, with no
		/// result.
		/// </summary>
		static IntPtr id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackTiming' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackTiming (string p0, long p1, string p2, string p3)
		{
			const string __id = "trackTiming.(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V";
			// Looked up with the J that marks the long.
			if (id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			try {
				// The long p1 needs no reference, so only p0, p2 and p3 are converted.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				// JValues follow the Java parameter order, with the raw long second.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
				// Deletes the three string references.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			} finally {
			}
		}


		/// <summary>
		/// Method ID for trackTransaction, taking one Transaction object.
		/// </summary>
		static IntPtr id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackTransaction' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction']]"
		[Register ("trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual unsafe void TrackTransaction (global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction p0)
		{
			const string __id = "trackTransaction.(Lcom/google/analytics/tracking/android/Transaction;)V";
			// Lazy lookup of the Transaction signature.
			if (id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			try {
				// The Transaction is passed by its existing handle, so no cleanup follows.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V"), new JValue (p0));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for trackView with no arguments; the String overload below has its own ID.
		/// </summary>
		static IntPtr id_trackView;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackView' and count(parameter)=0]"
		[Register ("trackView", "()V", "GetTrackViewHandler")]
		public virtual unsafe void TrackView ()
		{
			const string __id = "trackView.()V";
			// Filled on the first TrackView() call.
			if (id_trackView == IntPtr.Zero)
				id_trackView = JNIEnv.GetMethodID (class_ref, "trackView", "()V");
			try {
				// Only the object handle and method ID are passed.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackView);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackView", "()V"));
			} finally {
			}
		}


		/// <summary>
		/// Method ID for trackView(String); the callback names the argument screenName.
		/// </summary>
		static IntPtr id_trackView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker']/method[@name='trackView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackView", "(Ljava/lang/String;)V", "GetTrackView_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackView (string p0)
		{
			const string __id = "trackView.(Ljava/lang/String;)V";
			// Lazy lookup of the one-string overload.
			if (id_trackView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackView", "(Ljava/lang/String;)V");
			try {
				// Converts the screen name into a local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trackView_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackView", "(Ljava/lang/String;)V"), new JValue (native_p0));
				// Frees it once Java returns.
				JNIEnv.DeleteLocalRef (native_p0);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getAppId callback. It starts null and is built on first request.
		/// Holding it in a static field keeps the delegate reachable for as long as native code may
		/// call through it.
		/// </summary>
		static Delegate cb_getAppId;
		#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the AppId getter. The runtime calls it to obtain the
		/// managed entry point for Java getAppId, and later calls get the same delegate back.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAppId. The cast fixes its shape as
			// Func<IntPtr, IntPtr, IntPtr>: JNIEnv pointer, Java this, and a returned JNI
			// reference.
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Runs when Java calls getAppId on an object that has a managed peer. jnienv and
		/// native__this come from JNI, and the returned pointer becomes Java's result.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed Tracker for the Java object. DoNotTransfer is used because the
			// reference belongs to the JNI call and must not be released by the wrapper.
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual AppId, so a subclass override runs. The C# string is turned into a
			// new String local reference, which Java receives as the result.
			return JNIEnv.NewString (__this.AppId);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAppId callback, built lazily like cb_getAppId.
		/// </summary>
		static Delegate cb_setAppId_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the AppId setter.
		/// </summary>
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			// The shape is Action<IntPtr, IntPtr, IntPtr>: environment, this and the incoming
			// String reference, with no result because setAppId is void.
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a Java setAppId call and forwards it to the managed setter.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			// Recovers the managed peer without taking over the caller's reference.
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the argument with DoNotTransfer because the caller owns the String
			// reference.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter, so a subclass override receives the value.
			__this.AppId = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getAppInstallerId callback.
		/// </summary>
		static Delegate cb_getAppInstallerId;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the AppInstallerId getter; it returns the same delegate once built.
		/// </summary>
		static Delegate GetGetAppInstallerIdHandler ()
		{
			if (cb_getAppInstallerId == null)
				cb_getAppInstallerId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppInstallerId);
			return cb_getAppInstallerId;
		}

		/// <summary>
		/// Handles a Java getAppInstallerId call that is routed into managed code.
		/// </summary>
		static IntPtr n_GetAppInstallerId (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual getter and returns its string as a new local reference.
			return JNIEnv.NewString (__this.AppInstallerId);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAppInstallerId callback.
		/// </summary>
		static Delegate cb_setAppInstallerId_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the AppInstallerId setter.
		/// </summary>
		static Delegate GetSetAppInstallerId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInstallerId_Ljava_lang_String_ == null)
				cb_setAppInstallerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppInstallerId_Ljava_lang_String_);
			return cb_setAppInstallerId_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java setAppInstallerId call to the managed property.
		/// </summary>
		static void n_SetAppInstallerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming String reference is read without being released.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The virtual setter lets an override see the value.
			__this.AppInstallerId = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getExceptionParser callback.
		/// </summary>
		static Delegate cb_getExceptionParser;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the ExceptionParser getter.
		/// </summary>
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionParser);
			return cb_getExceptionParser;
		}

		/// <summary>
		/// Returns the managed ExceptionParser to a Java caller.
		/// </summary>
		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle turns the managed IExceptionParser into a local reference
			// that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setExceptionParser callback.
		/// </summary>
		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the ExceptionParser setter.
		/// </summary>
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_);
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// Forwards a Java setExceptionParser call to the managed property.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming object reference as IExceptionParser with DoNotTransfer, leaving
			// the caller's reference untouched.
			global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser value = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParser> (native_value, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter.
			__this.ExceptionParser = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the isAnonymizeIpEnabled callback.
		/// </summary>
		static Delegate cb_isAnonymizeIpEnabled;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the IsAnonymizeIpEnabled getter.
		/// </summary>
		static Delegate GetIsAnonymizeIpEnabledHandler ()
		{
			if (cb_isAnonymizeIpEnabled == null)
				cb_isAnonymizeIpEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnonymizeIpEnabled);
			return cb_isAnonymizeIpEnabled;
		}

		/// <summary>
		/// Answers a Java isAnonymizeIpEnabled call from the managed property.
		/// </summary>
		static bool n_IsAnonymizeIpEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override's answer is what Java sees.
			return __this.IsAnonymizeIpEnabled;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getSampleRate callback.
		/// </summary>
		static Delegate cb_getSampleRate;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the SampleRate getter.
		/// </summary>
		static Delegate GetGetSampleRateHandler ()
		{
			if (cb_getSampleRate == null)
				cb_getSampleRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetSampleRate);
			return cb_getSampleRate;
		}

		/// <summary>
		/// Answers Java getSampleRate from the managed property.
		/// </summary>
		static double n_GetSampleRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double passes back to Java unchanged.
			return __this.SampleRate;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setSampleRate callback.
		/// </summary>
		static Delegate cb_setSampleRate_D;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the SampleRate setter.
		/// </summary>
		static Delegate GetSetSampleRate_DHandler ()
		{
			if (cb_setSampleRate_D == null)
				cb_setSampleRate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetSampleRate_D);
			return cb_setSampleRate_D;
		}

		/// <summary>
		/// Forwards Java setSampleRate to the managed setter.
		/// </summary>
		static void n_SetSampleRate_D (IntPtr jnienv, IntPtr native__this, double value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns the raw double through the virtual setter.
			__this.SampleRate = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTrackingId callback.
		/// </summary>
		static Delegate cb_getTrackingId;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the TrackingId getter.
		/// </summary>
		static Delegate GetGetTrackingIdHandler ()
		{
			if (cb_getTrackingId == null)
				cb_getTrackingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackingId);
			return cb_getTrackingId;
		}

		/// <summary>
		/// Answers Java getTrackingId from the managed property.
		/// </summary>
		static IntPtr n_GetTrackingId (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed string as a new String local reference.
			return JNIEnv.NewString (__this.TrackingId);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the isUseSecure callback.
		/// </summary>
		static Delegate cb_isUseSecure;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the UseSecure getter.
		/// </summary>
		static Delegate GetIsUseSecureHandler ()
		{
			if (cb_isUseSecure == null)
				cb_isUseSecure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUseSecure);
			return cb_isUseSecure;
		}

		/// <summary>
		/// Answers Java isUseSecure from the managed property.
		/// </summary>
		static bool n_IsUseSecure (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the bool directly.
			return __this.UseSecure;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setUseSecure callback.
		/// </summary>
		static Delegate cb_setUseSecure_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on the UseSecure setter.
		/// </summary>
		static Delegate GetSetUseSecure_ZHandler ()
		{
			if (cb_setUseSecure_Z == null)
				cb_setUseSecure_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseSecure_Z);
			return cb_setUseSecure_Z;
		}

		/// <summary>
		/// Forwards Java setUseSecure to the managed setter.
		/// </summary>
		static void n_SetUseSecure_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual UseSecure setter.
			__this.UseSecure = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the close callback.
		/// </summary>
		static Delegate cb_close;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on Close.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Forwards a Java close call to the managed Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Close, so an override runs.
			__this.Close ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the constructEvent callback.
		/// </summary>
		static Delegate cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on ConstructEvent.
		/// </summary>
		static Delegate GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Lets Java call constructEvent on an object whose managed peer may override
		/// ConstructEvent.
		/// </summary>
		static IntPtr n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, IntPtr native_action, IntPtr native_label, IntPtr native_value)
		{
			// Recovers the managed peer without taking its reference.
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The three strings are read with DoNotTransfer because the caller keeps ownership of
			// each.
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// Wraps the value reference as Java.Lang.Long, so it stays a boxed Java object rather
			// than a C# long.
			global::Java.Lang.Long value = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_value, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual ConstructEvent and turns the resulting dictionary into a
			// java.util.Map local reference for Java.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructEvent (category, action, label, value));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the constructException callback.
		/// </summary>
		static Delegate cb_constructException_Ljava_lang_String_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on ConstructException.
		/// </summary>
		static Delegate GetConstructException_Ljava_lang_String_ZHandler ()
		{
			if (cb_constructException_Ljava_lang_String_Z == null)
				cb_constructException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructException_Ljava_lang_String_Z);
			return cb_constructException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Handles Java constructException for a managed peer.
		/// </summary>
		static IntPtr n_ConstructException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_description, bool isFatal)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the description without releasing the caller's reference.
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual ConstructException and returns the dictionary as a Map reference.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructException (description, isFatal));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the constructRawException callback.
		/// </summary>
		static Delegate cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on ConstructRawException.
		/// </summary>
		static Delegate GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Handles Java constructRawException, converting two references and a boolean.
		/// </summary>
		static IntPtr n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalDescription, IntPtr native_thrown, bool isFatal)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string optionalDescription = JNIEnv.GetString (native_optionalDescription, JniHandleOwnership.DoNotTransfer);
			// Wraps the Throwable reference as a Java.Lang.Throwable without taking ownership.
			global::Java.Lang.Throwable thrown = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_thrown, JniHandleOwnership.DoNotTransfer);
			// The dictionary returned by the override or base method becomes a Map local reference
			// for Java.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructRawException (optionalDescription, thrown, isFatal));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the constructSocial callback.
		/// </summary>
		static Delegate cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on ConstructSocial.
		/// </summary>
		static Delegate GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java constructSocial by converting three strings.
		/// </summary>
		static IntPtr n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_network, IntPtr native_action, IntPtr native_target)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// network, action and target are each read with DoNotTransfer.
			string network = JNIEnv.GetString (native_network, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string target = JNIEnv.GetString (native_target, JniHandleOwnership.DoNotTransfer);
			// Returns the managed dictionary to Java as a Map reference.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructSocial (network, action, target));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the constructTiming callback.
		/// </summary>
		static Delegate cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on ConstructTiming.
		/// </summary>
		static Delegate GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java constructTiming; the interval arrives as a plain long.
		/// </summary>
		static IntPtr n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, long intervalInMilliseconds, IntPtr native_name, IntPtr native_label)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the three string arguments need conversion.
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual ConstructTiming and returns its map as a local reference.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTiming (category, intervalInMilliseconds, name, label));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the constructTransaction callback.
		/// </summary>
		static Delegate cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on ConstructTransaction.
		/// </summary>
		static Delegate GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Handles Java constructTransaction for a managed peer.
		/// </summary>
		static IntPtr n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transaction)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Transaction reference without taking ownership.
			global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction transaction = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction> (native_transaction, JniHandleOwnership.DoNotTransfer);
			// Returns the resulting dictionary to Java as a Map reference.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTransaction (transaction));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Tracker's get callback, distinct from SimpleModel's field of the
		/// same name.
		/// </summary>
		static Delegate cb_get_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on Get.
		/// </summary>
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java get(String) and returns a String reference.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the key without releasing it.
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// Looks the key up through the virtual Get and wraps the answer as a new String
			// reference.
			IntPtr __ret = JNIEnv.NewString (__this.Get (key));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the send callback.
		/// </summary>
		static Delegate cb_send_Ljava_lang_String_Ljava_util_Map_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on Send.
		/// </summary>
		static Delegate GetSend_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_send_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Send_Ljava_lang_String_Ljava_util_Map_);
			return cb_send_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Handles Java send with a hit type and a parameter map.
		/// </summary>
		static void n_Send_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hitType, IntPtr native_params)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hitType = JNIEnv.GetString (native_hitType, JniHandleOwnership.DoNotTransfer);
			// params is a C# keyword, hence @params. FromJniHandle with DoNotTransfer gives an
			// IDictionary for the caller's Map without taking over its reference.
			global::System.Collections.Generic.IDictionary<string, string> @params = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_params, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Send with the converted arguments.
			__this.Send (hitType, @params);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the sendEvent callback.
		/// </summary>
		static Delegate cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendEvent.
		/// </summary>
		static Delegate GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Handles Java sendEvent by converting four references.
		/// </summary>
		static void n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, IntPtr native_action, IntPtr native_label, IntPtr native_value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// The value stays a boxed Java.Lang.Long.
			global::Java.Lang.Long value = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_value, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SendEvent.
			__this.SendEvent (category, action, label, value);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the two-argument sendException callback.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendException(string, bool).
		/// </summary>
		static Delegate GetSendException_Ljava_lang_String_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Z == null)
				cb_sendException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SendException_Ljava_lang_String_Z);
			return cb_sendException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Handles Java sendException(String, boolean).
		/// </summary>
		static void n_SendException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_description, bool isFatal)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			// Forwards to the matching virtual overload.
			__this.SendException (description, isFatal);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the three-argument sendException callback.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendException(string, Throwable, bool).
		/// </summary>
		static Delegate GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Handles Java sendException with a Throwable.
		/// </summary>
		static void n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalDescription, IntPtr native_thrown, bool isFatal)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string optionalDescription = JNIEnv.GetString (native_optionalDescription, JniHandleOwnership.DoNotTransfer);
			// Wraps the Throwable reference without taking ownership.
			global::Java.Lang.Throwable thrown = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_thrown, JniHandleOwnership.DoNotTransfer);
			// Calls the three-argument virtual overload.
			__this.SendException (optionalDescription, thrown, isFatal);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the sendSocial callback.
		/// </summary>
		static Delegate cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendSocial.
		/// </summary>
		static Delegate GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java sendSocial with three strings.
		/// </summary>
		static void n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_network, IntPtr native_action, IntPtr native_target)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string network = JNIEnv.GetString (native_network, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string target = JNIEnv.GetString (native_target, JniHandleOwnership.DoNotTransfer);
			// Forwards network, action and target to the virtual method.
			__this.SendSocial (network, action, target);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the sendTiming callback.
		/// </summary>
		static Delegate cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendTiming.
		/// </summary>
		static Delegate GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java sendTiming; the interval is a primitive long.
		/// </summary>
		static void n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, long intervalInMilliseconds, IntPtr native_name, IntPtr native_label)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SendTiming with the arguments in Java order.
			__this.SendTiming (category, intervalInMilliseconds, name, label);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the sendTransaction callback.
		/// </summary>
		static Delegate cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendTransaction.
		/// </summary>
		static Delegate GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Handles Java sendTransaction.
		/// </summary>
		static void n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transaction)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction transaction = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction> (native_transaction, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped Transaction to the virtual method.
			__this.SendTransaction (transaction);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the no-argument sendView callback.
		/// </summary>
		static Delegate cb_sendView;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendView().
		/// </summary>
		static Delegate GetSendViewHandler ()
		{
			if (cb_sendView == null)
				cb_sendView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendView);
			return cb_sendView;
		}

		/// <summary>
		/// Handles Java sendView().
		/// </summary>
		static void n_SendView (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual no-argument overload.
			__this.SendView ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the sendView(String) callback.
		/// </summary>
		static Delegate cb_sendView_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SendView(string).
		/// </summary>
		static Delegate GetSendView_Ljava_lang_String_Handler ()
		{
			if (cb_sendView_Ljava_lang_String_ == null)
				cb_sendView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendView_Ljava_lang_String_);
			return cb_sendView_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java sendView with a screen name.
		/// </summary>
		static void n_SendView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenName)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string screenName = JNIEnv.GetString (native_screenName, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted name to the one-argument overload.
			__this.SendView (screenName);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Tracker's set callback.
		/// </summary>
		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on Set.
		/// </summary>
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java set(String, String).
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// Passes key and value to the virtual Set.
			__this.Set (key, value);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAnonymizeIp callback.
		/// </summary>
		static Delegate cb_setAnonymizeIp_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetAnonymizeIp.
		/// </summary>
		static Delegate GetSetAnonymizeIp_ZHandler ()
		{
			if (cb_setAnonymizeIp_Z == null)
				cb_setAnonymizeIp_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAnonymizeIp_Z);
			return cb_setAnonymizeIp_Z;
		}

		/// <summary>
		/// Handles Java setAnonymizeIp; the flag arrives as a bool.
		/// </summary>
		static void n_SetAnonymizeIp_Z (IntPtr jnienv, IntPtr native__this, bool shouldAnonymize)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the flag to the virtual method.
			__this.SetAnonymizeIp (shouldAnonymize);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAppName callback.
		/// </summary>
		static Delegate cb_setAppName_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetAppName.
		/// </summary>
		static Delegate GetSetAppName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppName_Ljava_lang_String_ == null)
				cb_setAppName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppName_Ljava_lang_String_);
			return cb_setAppName_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java setAppName.
		/// </summary>
		static void n_SetAppName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted name.
			__this.SetAppName (name);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAppScreen callback.
		/// </summary>
		static Delegate cb_setAppScreen_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetAppScreen.
		/// </summary>
		static Delegate GetSetAppScreen_Ljava_lang_String_Handler ()
		{
			if (cb_setAppScreen_Ljava_lang_String_ == null)
				cb_setAppScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppScreen_Ljava_lang_String_);
			return cb_setAppScreen_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java setAppScreen.
		/// </summary>
		static void n_SetAppScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appScreen)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appScreen = JNIEnv.GetString (native_appScreen, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted screen string.
			__this.SetAppScreen (appScreen);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAppVersion callback.
		/// </summary>
		static Delegate cb_setAppVersion_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetAppVersion.
		/// </summary>
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppVersion_Ljava_lang_String_);
			return cb_setAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java setAppVersion.
		/// </summary>
		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appVersion)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appVersion = JNIEnv.GetString (native_appVersion, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted version string.
			__this.SetAppVersion (appVersion);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setCampaign callback.
		/// </summary>
		static Delegate cb_setCampaign_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetCampaign.
		/// </summary>
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java setCampaign.
		/// </summary>
		static void n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted campaign string.
			__this.SetCampaign (name);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setCustomDimension callback.
		/// </summary>
		static Delegate cb_setCustomDimension_ILjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetCustomDimension.
		/// </summary>
		static Delegate GetSetCustomDimension_ILjava_lang_String_Handler ()
		{
			if (cb_setCustomDimension_ILjava_lang_String_ == null)
				cb_setCustomDimension_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetCustomDimension_ILjava_lang_String_);
			return cb_setCustomDimension_ILjava_lang_String_;
		}

		/// <summary>
		/// Handles Java setCustomDimension.
		/// </summary>
		static void n_SetCustomDimension_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// Forwards the index and the converted value.
			__this.SetCustomDimension (index, value);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setCustomDimensionsAndMetrics callback.
		/// </summary>
		static Delegate cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetCustomDimensionsAndMetrics.
		/// </summary>
		static Delegate GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_);
			return cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		}

		/// <summary>
		/// Handles Java setCustomDimensionsAndMetrics with two map references.
		/// </summary>
		static void n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dimensions, IntPtr native_metrics)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each Map is turned into an IDictionary with its own key and value types, Integer to
			// String for dimensions and Integer to Long for metrics, without taking over the
			// caller's references.
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> dimensions = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, string>.FromJniHandle (native_dimensions, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> metrics = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.FromJniHandle (native_metrics, JniHandleOwnership.DoNotTransfer);
			// Passes both dictionaries to the virtual method.
			__this.SetCustomDimensionsAndMetrics (dimensions, metrics);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setCustomMetric callback.
		/// </summary>
		static Delegate cb_setCustomMetric_ILjava_lang_Long_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetCustomMetric.
		/// </summary>
		static Delegate GetSetCustomMetric_ILjava_lang_Long_Handler ()
		{
			if (cb_setCustomMetric_ILjava_lang_Long_ == null)
				cb_setCustomMetric_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_SetCustomMetric_ILjava_lang_Long_);
			return cb_setCustomMetric_ILjava_lang_Long_;
		}

		/// <summary>
		/// Handles Java setCustomMetric.
		/// </summary>
		static void n_SetCustomMetric_ILjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, int index, IntPtr native_value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long value = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_value, JniHandleOwnership.DoNotTransfer);
			// Forwards the index and the wrapped Long.
			__this.SetCustomMetric (index, value);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setReferrer callback.
		/// </summary>
		static Delegate cb_setReferrer_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetReferrer.
		/// </summary>
		static Delegate GetSetReferrer_Ljava_lang_String_Handler ()
		{
			if (cb_setReferrer_Ljava_lang_String_ == null)
				cb_setReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferrer_Ljava_lang_String_);
			return cb_setReferrer_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java setReferrer.
		/// </summary>
		static void n_SetReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appReferrer)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string appReferrer = JNIEnv.GetString (native_appReferrer, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted referrer string.
			__this.SetReferrer (appReferrer);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setStartSession callback.
		/// </summary>
		static Delegate cb_setStartSession_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetStartSession.
		/// </summary>
		static Delegate GetSetStartSession_ZHandler ()
		{
			if (cb_setStartSession_Z == null)
				cb_setStartSession_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStartSession_Z);
			return cb_setStartSession_Z;
		}

		/// <summary>
		/// Handles Java setStartSession.
		/// </summary>
		static void n_SetStartSession_Z (IntPtr jnienv, IntPtr native__this, bool startSession)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the flag.
			__this.SetStartSession (startSession);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setThrottlingEnabled callback.
		/// </summary>
		static Delegate cb_setThrottlingEnabled_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on SetThrottlingEnabled.
		/// </summary>
		static Delegate GetSetThrottlingEnabled_ZHandler ()
		{
			if (cb_setThrottlingEnabled_Z == null)
				cb_setThrottlingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThrottlingEnabled_Z);
			return cb_setThrottlingEnabled_Z;
		}

		/// <summary>
		/// Handles Java setThrottlingEnabled.
		/// </summary>
		static void n_SetThrottlingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool shouldThrottle)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the flag to the virtual method.
			__this.SetThrottlingEnabled (shouldThrottle);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the trackEvent callback.
		/// </summary>
		static Delegate cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackEvent.
		/// </summary>
		static Delegate GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_);
			return cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Handles Java trackEvent by converting four references.
		/// </summary>
		static void n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, IntPtr native_action, IntPtr native_label, IntPtr native_value)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long value = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_value, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual TrackEvent.
			__this.TrackEvent (category, action, label, value);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the two-argument trackException callback.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackException(string, bool).
		/// </summary>
		static Delegate GetTrackException_Ljava_lang_String_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Z == null)
				cb_trackException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Z);
			return cb_trackException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Handles Java trackException(String, boolean).
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_description, bool isFatal)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			// Forwards to the two-argument overload.
			__this.TrackException (description, isFatal);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the three-argument trackException callback.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackException(string, Throwable, bool).
		/// </summary>
		static Delegate GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z);
			return cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Handles Java trackException with a Throwable.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalDescription, IntPtr native_thrown, bool isFatal)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string optionalDescription = JNIEnv.GetString (native_optionalDescription, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable thrown = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_thrown, JniHandleOwnership.DoNotTransfer);
			// Forwards to the three-argument overload.
			__this.TrackException (optionalDescription, thrown, isFatal);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the trackSocial callback.
		/// </summary>
		static Delegate cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackSocial.
		/// </summary>
		static Delegate GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java trackSocial.
		/// </summary>
		static void n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_network, IntPtr native_action, IntPtr native_target)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string network = JNIEnv.GetString (native_network, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			string target = JNIEnv.GetString (native_target, JniHandleOwnership.DoNotTransfer);
			// Forwards the three converted strings.
			__this.TrackSocial (network, action, target);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the trackTiming callback.
		/// </summary>
		static Delegate cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackTiming.
		/// </summary>
		static Delegate GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_);
			return cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java trackTiming; the long interval needs no conversion.
		/// </summary>
		static void n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category, long intervalInMilliseconds, IntPtr native_name, IntPtr native_label)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// Forwards the arguments in Java order.
			__this.TrackTiming (category, intervalInMilliseconds, name, label);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the trackTransaction callback.
		/// </summary>
		static Delegate cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackTransaction.
		/// </summary>
		static Delegate GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_);
			return cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Handles Java trackTransaction.
		/// </summary>
		static void n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transaction)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction transaction = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction> (native_transaction, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped Transaction.
			__this.TrackTransaction (transaction);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the no-argument trackView callback.
		/// </summary>
		static Delegate cb_trackView;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackView().
		/// </summary>
		static Delegate GetTrackViewHandler ()
		{
			if (cb_trackView == null)
				cb_trackView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackView);
			return cb_trackView;
		}

		/// <summary>
		/// Handles Java trackView().
		/// </summary>
		static void n_TrackView (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual no-argument overload.
			__this.TrackView ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the trackView(String) callback.
		/// </summary>
		static Delegate cb_trackView_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named on TrackView(string).
		/// </summary>
		static Delegate GetTrackView_Ljava_lang_String_Handler ()
		{
			if (cb_trackView_Ljava_lang_String_ == null)
				cb_trackView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackView_Ljava_lang_String_);
			return cb_trackView_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java trackView with a screen name.
		/// </summary>
		static void n_TrackView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenName)
		{
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string screenName = JNIEnv.GetString (native_screenName, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted screen name.
			__this.TrackView (screenName);
		}
		#pragma warning restore 0169
		#pragma warning restore 1591

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Tracker$SimpleModel", DoNotGenerateAcw=true)]
		public class SimpleModel : global::Java.Lang.Object {

			/// <summary>
			/// SimpleModel's own class handle. As a static of the nested class it is separate from
			/// Tracker's java_class_handle, and the new modifier again hides the base member.
			/// </summary>
			internal static new IntPtr java_class_handle;

			/// <summary>
			/// Resolves Tracker$SimpleModel on first use; every SimpleModel method ID is looked up
			/// against this class, not Tracker's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					// In JNI names $ joins a nested class to its outer class, so this resolves
					// SimpleModel rather than Tracker.
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker$SimpleModel", ref java_class_handle);
				}
			}

			/// <summary>
			/// Makes the nonvirtual branches in SimpleModel call into SimpleModel's Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Only an exact SimpleModel takes the cached-ID fast path; a managed subclass goes
			/// through the nonvirtual branch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (SimpleModel); }
			}

			#pragma warning disable 1591

			/// <summary>
			/// The only constructor, so every SimpleModel wraps an existing JNI reference under the
			/// given ownership.
			/// </summary>
			protected SimpleModel (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}


			/// <summary>
			/// Method ID for getKeysAndValues, signature ()Ljava/util/Map;. The C# property
			/// KeysAndValues is read-only.
			/// </summary>
			static IntPtr id_getKeysAndValues;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='getKeysAndValues' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> KeysAndValues {
				// Binds the getter to Java getKeysAndValues and to GetGetKeysAndValuesHandler
				// below.
				[Register ("getKeysAndValues", "()Ljava/util/Map;", "GetGetKeysAndValuesHandler")]
				get {
					const string __id = "getKeysAndValues.()Ljava/util/Map;";
					// Looked up once against SimpleModel's class_ref.
					if (id_getKeysAndValues == IntPtr.Zero)
						id_getKeysAndValues = JNIEnv.GetMethodID (class_ref, "getKeysAndValues", "()Ljava/util/Map;");
					try {
						// For an exact SimpleModel the call is virtual; for a subclass it runs
						// SimpleModel's Java code nonvirtually. The returned Map reference goes to
						// FromJniHandle with TransferLocalRef.
						if (((object) this).GetType () == ThresholdType)
							return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
						else
							return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
								JNIEnv.GetMethodID (ThresholdClass, "getKeysAndValues", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}


			/// <summary>
			/// Method ID for clearTemporaryValues, with no arguments and no result.
			/// </summary>
			static IntPtr id_clearTemporaryValues;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='clearTemporaryValues' and count(parameter)=0]"
			[Register ("clearTemporaryValues", "()V", "GetClearTemporaryValuesHandler")]
			public virtual unsafe void ClearTemporaryValues ()
			{
				const string __id = "clearTemporaryValues.()V";
				// Filled on the first ClearTemporaryValues call.
				if (id_clearTemporaryValues == IntPtr.Zero)
					id_clearTemporaryValues = JNIEnv.GetMethodID (class_ref, "clearTemporaryValues", "()V");
				try {
					// Usual dispatch choice; no arguments are converted.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_clearTemporaryValues);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearTemporaryValues", "()V"));
				} finally {
				}
			}


			/// <summary>
			/// Method ID for SimpleModel's get(String); the callback calls the argument name. It is
			/// separate from Tracker's field of the same name because each class has its own
			/// statics.
			/// </summary>
			static IntPtr id_get_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
			public virtual unsafe string Get (string p0)
			{
				const string __id = "get.(Ljava/lang/String;)Ljava/lang/String;";
				// Looked up against SimpleModel's class, not Tracker's.
				if (id_get_Ljava_lang_String_ == IntPtr.Zero)
					id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
				try {
					// The name becomes a local String reference that is deleted by hand. The
					// String result is released by GetString through TransferLocalRef.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					string __ret;
					// __ret is assigned in both branches before the cleanup.
					if (((object) this).GetType () == ThresholdType)
						__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					else
						__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass,
							JNIEnv.GetMethodID (ThresholdClass, "get", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					// Frees the name reference before returning.
					JNIEnv.DeleteLocalRef (native_p0);
					return __ret;
				} finally {
				}
			}


			/// <summary>
			/// Method ID for SimpleModel's set(String, String); the callback names the arguments
			/// name and value.
			/// </summary>
			static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void Set (string p0, string p1)
			{
				const string __id = "set.(Ljava/lang/String;Ljava/lang/String;)V";
				// Lazy lookup against SimpleModel's class.
				if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
				try {
					// Both strings become local references for the call.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					IntPtr native_p1 = JNIEnv.NewString (p1);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
					// Both are released after the call.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				} finally {
				}
			}


			/// <summary>
			/// Method ID for setAll(Map, Boolean); the callback names the arguments keysAndValues
			/// and temporary. The second is a boxed java.lang.Boolean, not a primitive.
			/// </summary>
			static IntPtr id_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='setAll' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.lang.Boolean']]"
			[Register ("setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V", "GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler")]
			public virtual unsafe void SetAll (global::System.Collections.Generic.IDictionary<string, string> p0, global::Java.Lang.Boolean p1)
			{
				const string __id = "setAll.(Ljava/util/Map;Ljava/lang/Boolean;)V";
				// Looked up once with the Map and Boolean signature.
				if (id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V");
				try {
					// The dictionary becomes a local Map reference that is deleted after the call.
					// p1, a Java.Lang.Boolean wrapper, goes in by its handle and needs no cleanup.
					IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
					// Usual dispatch, passing the map reference first and the Boolean second.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (native_p0), new JValue (p1));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V"), new JValue (native_p0), new JValue (p1));
					// Frees the map reference only.
					JNIEnv.DeleteLocalRef (native_p0);
				} finally {
				}
			}


			/// <summary>
			/// Method ID for setForNextHit(String, String); the callback names the arguments name
			/// and value.
			/// </summary>
			static IntPtr id_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Tracker.SimpleModel']/method[@name='setForNextHit' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void SetForNextHit (string p0, string p1)
			{
				const string __id = "setForNextHit.(Ljava/lang/String;Ljava/lang/String;)V";
				// Lazy lookup against SimpleModel's class.
				if (id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V");
				try {
					// Both strings are turned into local references.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					IntPtr native_p1 = JNIEnv.NewString (p1);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
					// Both are released after the call.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for SimpleModel's getKeysAndValues callback, static to the nested
			/// class.
			/// </summary>
			static Delegate cb_getKeysAndValues;
			#pragma warning disable 0169
			/// <summary>
			/// Connector named on KeysAndValues.
			/// </summary>
			static Delegate GetGetKeysAndValuesHandler ()
			{
				if (cb_getKeysAndValues == null)
					cb_getKeysAndValues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeysAndValues);
				return cb_getKeysAndValues;
			}

			/// <summary>
			/// Handles Java getKeysAndValues for a managed SimpleModel.
			/// </summary>
			static IntPtr n_GetKeysAndValues (IntPtr jnienv, IntPtr native__this)
			{
				// Recovers the SimpleModel peer; DoNotTransfer leaves the caller's reference
				// alone.
				global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Turns the managed dictionary into a java.util.Map local reference that Java
				// receives as the result.
				return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.KeysAndValues);
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the clearTemporaryValues callback.
			/// </summary>
			static Delegate cb_clearTemporaryValues;
			#pragma warning disable 0169
			/// <summary>
			/// Connector named on ClearTemporaryValues.
			/// </summary>
			static Delegate GetClearTemporaryValuesHandler ()
			{
				if (cb_clearTemporaryValues == null)
					cb_clearTemporaryValues = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearTemporaryValues);
				return cb_clearTemporaryValues;
			}

			/// <summary>
			/// Handles Java clearTemporaryValues.
			/// </summary>
			static void n_ClearTemporaryValues (IntPtr jnienv, IntPtr native__this)
			{
				global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual method, so an override runs.
				__this.ClearTemporaryValues ();
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for SimpleModel's get callback, separate from Tracker's field of the
			/// same name.
			/// </summary>
			static Delegate cb_get_Ljava_lang_String_;
			#pragma warning disable 0169
			/// <summary>
			/// Connector named on SimpleModel.Get.
			/// </summary>
			static Delegate GetGet_Ljava_lang_String_Handler ()
			{
				if (cb_get_Ljava_lang_String_ == null)
					cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
				return cb_get_Ljava_lang_String_;
			}

			/// <summary>
			/// Handles Java get(String) on a SimpleModel.
			/// </summary>
			static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
			{
				global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				// Looks the name up through the virtual Get and returns a new String reference.
				IntPtr __ret = JNIEnv.NewString (__this.Get (name));
				return __ret;
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for SimpleModel's set callback.
			/// </summary>
			static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
			#pragma warning disable 0169
			/// <summary>
			/// Connector named on SimpleModel.Set.
			/// </summary>
			static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
				return cb_set_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Handles Java set(String, String) on a SimpleModel.
			/// </summary>
			static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
			{
				global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				// Forwards name and value to the virtual Set.
				__this.Set (name, value);
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setAll callback.
			/// </summary>
			static Delegate cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetAll.
			/// </summary>
			static Delegate GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == null)
					cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_);
				return cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// Handles Java setAll with a map and a boxed Boolean.
			/// </summary>
			static void n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keysAndValues, IntPtr native_temporary)
			{
				global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Map without taking over its reference.
				global::System.Collections.Generic.IDictionary<string, string> keysAndValues = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_keysAndValues, JniHandleOwnership.DoNotTransfer);
				// The Boolean is wrapped as Java.Lang.Boolean, so it keeps its Java boxing rather
				// than becoming a C# bool.
				global::Java.Lang.Boolean temporary = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_temporary, JniHandleOwnership.DoNotTransfer);
				// Forwards both to the virtual SetAll.
				__this.SetAll (keysAndValues, temporary);
			}
			#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setForNextHit callback.
			/// </summary>
			static Delegate cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			#pragma warning disable 0169
			/// <summary>
			/// Connector named on SetForNextHit.
			/// </summary>
			static Delegate GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_);
				return cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Handles Java setForNextHit.
			/// </summary>
			static void n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
			{
				global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel __this = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker.SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				// Forwards the converted name and value to the virtual method.
				__this.SetForNextHit (name, value);
			}
			#pragma warning restore 0169
			#pragma warning restore 1591
		}
	}
}
