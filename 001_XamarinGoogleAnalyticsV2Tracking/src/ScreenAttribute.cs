using System;
using System.Text;

using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking {
	/// <summary>
	/// Static bridge to the SDK's Java Log class. Every member calls a static Java method, and each
	/// method ID is looked up on first use and then cached.
	/// </summary>
	[Register ("com/google/analytics/tracking/android/Log", DoNotGenerateAcw=true)]
	public class Log : Java.Lang.Object {
		internal 	static IntPtr java_class_handle;
		/// <summary>
		/// FindClass with a ref field resolves the class once and reuses the stored handle after
		/// that, so repeated access does not repeat the lookup.
		/// </summary>
		internal 	static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Log", ref java_class_handle);
			}
		}
			
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Log); }
		}

		/// <summary>
		/// Called only by the runtime to wrap an existing Java instance. Managed code has no public
		/// constructor here, matching a class used through its statics.
		/// </summary>
		protected Log (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		public 	static 	 bool IsDebugEnabled {
			// Evaluated in Java on every read and never cached, so it reflects the most recent
			// SetDebug call.
			[Register ("isDebugEnabled", "()Z", "GetIsDebugEnabledHandler")]
			get {
				if (id_isDebugEnabled == IntPtr.Zero)
					id_isDebugEnabled = JNIEnv.GetStaticMethodID (class_ref, "isDebugEnabled", "()Z");
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isDebugEnabled);
			}
		}
		private 	static 	 IntPtr id_isDebugEnabled;
		
		/// <summary>
		/// The int return is the Java method's result, passed through unchanged. The signature
		/// string must match the Java method exactly, or the method lookup fails at runtime.
		/// </summary>
		[Register ("d", "(Ljava/lang/String;)I", "")]		public 	static 	 int D (string p0)
		{
			if (id_d_Ljava_lang_String_ == IntPtr.Zero)
				id_d_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "d", "(Ljava/lang/String;)I");
			// The message is copied into a Java string local ref, and that ref is deleted after
			// the call so repeated logging does not fill the local ref table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_d_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_d_Ljava_lang_String_;
		
		/// <summary>
		/// Same marshalling pattern as D. The Java method name differs only by the Debug suffix.
		/// </summary>
		[Register ("dDebug", "(Ljava/lang/String;)I", "")]		public 	static 	 int DDebug (string p0)
		{
			if (id_dDebug_Ljava_lang_String_ == IntPtr.Zero)
				id_dDebug_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "dDebug", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_dDebug_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_dDebug_Ljava_lang_String_;
		
		[Register ("e", "(Ljava/lang/String;)I", "")]		public 	static 	 int E (string p0)
		{
			if (id_e_Ljava_lang_String_ == IntPtr.Zero)
				id_e_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "e", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_e_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_e_Ljava_lang_String_;
		
		[Register ("eDebug", "(Ljava/lang/String;)I", "")]		public 	static 	 int EDebug (string p0)
		{
			if (id_eDebug_Ljava_lang_String_ == IntPtr.Zero)
				id_eDebug_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "eDebug", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_eDebug_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_eDebug_Ljava_lang_String_;
		
		[Register ("i", "(Ljava/lang/String;)I", "")]		public 	static 	 int I (string p0)
		{
			if (id_i_Ljava_lang_String_ == IntPtr.Zero)
				id_i_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "i", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_i_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_i_Ljava_lang_String_;
		
		[Register ("iDebug", "(Ljava/lang/String;)I", "")]		public 	static 	 int IDebug (string p0)
		{
			if (id_iDebug_Ljava_lang_String_ == IntPtr.Zero)
				id_iDebug_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "iDebug", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_iDebug_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_iDebug_Ljava_lang_String_;
		
		/// <summary>
		/// Changes a global static flag inside the Java SDK, which affects every caller in the
		/// process.
		/// </summary>
		[Register ("setDebug", "(Z)V", "")]		public 	static 	 void SetDebug (bool p0)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetStaticMethodID (class_ref, "setDebug", "(Z)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_setDebug_Z, new JValue (p0));
		}

		private 	static 	 IntPtr id_setDebug_Z;
		
		[Register ("v", "(Ljava/lang/String;)I", "")]		public 	static 	 int V (string p0)
		{
			if (id_v_Ljava_lang_String_ == IntPtr.Zero)
				id_v_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "v", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_v_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_v_Ljava_lang_String_;
		
		[Register ("vDebug", "(Ljava/lang/String;)I", "")]		public 	static 	 int VDebug (string p0)
		{
			if (id_vDebug_Ljava_lang_String_ == IntPtr.Zero)
				id_vDebug_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "vDebug", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_vDebug_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_vDebug_Ljava_lang_String_;
		
		[Register ("w", "(Ljava/lang/String;)I", "")]		public 	static 	 int W (string p0)
		{
			if (id_w_Ljava_lang_String_ == IntPtr.Zero)
				id_w_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "w", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_w_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_w_Ljava_lang_String_;
		
		[Register ("wDebug", "(Ljava/lang/String;)I", "")]		public 	static 	 int WDebug (string p0)
		{
			if (id_wDebug_Ljava_lang_String_ == IntPtr.Zero)
				id_wDebug_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "wDebug", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_wDebug_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		private 	static 	 IntPtr id_wDebug_Ljava_lang_String_;
		
	}
	
	/// <summary>
	/// Field-name keys for hit parameters. The values are compile-time consts, so they are copied
	/// into calling assemblies, and a changed value needs those callers rebuilt.
	/// </summary>
	[Register ("com/google/analytics/tracking/android/ModelFields", DoNotGenerateAcw=true)]
	public sealed class ModelFields : Java.Lang.Object {
		
		[Register ("ANDROID_APP_UID")]
		public 	const 	 string AndroidAppUid = "AppUID";

		
		[Register ("ANONYMIZE_IP")]
		public 	const 	 string AnonymizeIp = "anonymizeIp";

		
		[Register ("API_VERSION")]
		public 	const 	 string ApiVersion = "apiVersion";

		
		[Register ("APP_ID")]
		public 	const 	 string AppId = "appId";

		
		[Register ("APP_INSTALLER_ID")]
		public 	const 	 string AppInstallerId = "appInstallerId";

		
		[Register ("APP_NAME")]
		public 	const 	 string AppName = "appName";

		
		/// <summary>
		/// AppScreen and Description share the value "description", so both constants address the
		/// same hit field.
		/// </summary>
		[Register ("APP_SCREEN")]
		public 	const 	 string AppScreen = "description";

		
		[Register ("APP_VERSION")]
		public 	const 	 string AppVersion = "appVersion";

		
		[Register ("APP_VIEW")]
		public 	const 	 string AppView = "appview";

		
		/// <summary>
		/// Short value "z" differs in style from the camelCase keys. Callers must use the constant
		/// rather than a key derived from its name.
		/// </summary>
		[Register ("CACHE_BUSTER")]
		public 	const 	 string CacheBuster = "z";

		
		[Register ("CAMPAIGN")]
		public 	const 	 string Campaign = "campaign";

		
		[Register ("CAMPAIGN_CONTENT")]
		public 	const 	 string CampaignContent = "campaignContent";

		
		[Register ("CAMPAIGN_ID")]
		public 	const 	 string CampaignId = "campaignId";

		
		[Register ("CAMPAIGN_KEYWORD")]
		public 	const 	 string CampaignKeyword = "campaignKeyword";

		
		[Register ("CAMPAIGN_MEDIUM")]
		public 	const 	 string CampaignMedium = "campaignMedium";

		
		[Register ("CAMPAIGN_NAME")]
		public 	const 	 string CampaignName = "campaignName";

		
		[Register ("CAMPAIGN_SOURCE")]
		public 	const 	 string CampaignSource = "campaignSource";

		
		[Register ("CLIENT_ID")]
		public 	const 	 string ClientId = "clientId";

		
		[Register ("CONTENT_GROUPING")]
		public 	const 	 string ContentGrouping = "contentGrouping";

		
		[Register ("CUSTOM_DIMENSION")]
		public 	const 	 string CustomDimension = "customDimension";

		
		[Register ("CUSTOM_METRIC")]
		public 	const 	 string CustomMetric = "customMetric";

		
		[Register ("DCLID")]
		public 	const 	 string Dclid = "dclid";

		
		[Register ("DESCRIPTION")]
		public 	const 	 string Description = "description";

		
		[Register ("ENCODING")]
		public 	const 	 string Encoding = "encoding";

		
		[Register ("EVENT")]
		public 	const 	 string Event = "event";

		
		[Register ("EVENT_ACTION")]
		public 	const 	 string EventAction = "eventAction";

		
		[Register ("EVENT_CATEGORY")]
		public 	const 	 string EventCategory = "eventCategory";

		
		[Register ("EVENT_LABEL")]
		public 	const 	 string EventLabel = "eventLabel";

		
		[Register ("EVENT_VALUE")]
		public 	const 	 string EventValue = "eventValue";

		
		[Register ("EXCEPTION")]
		public 	const 	 string Exception = "exception";

		
		[Register ("EXCEPTION_THREAD_NAME")]
		public 	const 	 string ExceptionThreadName = "exceptionThreadName";

		
		[Register ("EX_DESCRIPTION")]
		public 	const 	 string ExDescription = "exDescription";

		
		[Register ("EX_FATAL")]
		public 	const 	 string ExFatal = "exFatal";

		
		[Register ("FLASH_VERSION")]
		public 	const 	 string FlashVersion = "flashVersion";

		
		[Register ("GCLID")]
		public 	const 	 string Gclid = "gclid";

		
		[Register ("GMOB_T")]
		public 	const 	 string GmobT = "gmob_t";

		
		[Register ("HIT_TYPE")]
		public 	const 	 string HitType = "hitType";

		
		[Register ("ITEM")]
		public 	const 	 string Item = "item";

		
		[Register ("ITEM_CATEGORY")]
		public 	const 	 string ItemCategory = "itemCategory";

		
		[Register ("ITEM_CODE")]
		public 	const 	 string ItemCode = "itemCode";

		
		[Register ("ITEM_NAME")]
		public 	const 	 string ItemName = "itemName";

		
		[Register ("ITEM_PRICE")]
		public 	const 	 string ItemPrice = "itemPrice";

		
		[Register ("ITEM_QUANTITY")]
		public 	const 	 string ItemQuantity = "itemQuantity";

		
		[Register ("JAVA_ENABLED")]
		public 	const 	 string JavaEnabled = "javaEnabled";

		
		[Register ("LANGUAGE")]
		public 	const 	 string Language = "language";

		
		[Register ("NON_INTERACTION")]
		public 	const 	 string NonInteraction = "nonInteraction";

		
		[Register ("PAGE")]
		public 	const 	 string Page = "page";

		
		/// <summary>
		/// Short value "qt". Like CacheBuster, it does not follow the name-to-camelCase pattern.
		/// </summary>
		[Register ("QUEUE_TIME")]
		public 	const 	 string QueueTime = "qt";

		
		[Register ("RAW_EXCEPTION")]
		public 	const 	 string RawException = "rawException";

		
		[Register ("REFERRER")]
		public 	const 	 string Referrer = "referrer";

		
		[Register ("SAMPLE_RATE")]
		public 	const 	 string SampleRate = "sampleRate";

		
		[Register ("SCREEN_COLORS")]
		public 	const 	 string ScreenColors = "screenColors";

		
		[Register ("SCREEN_RESOLUTION")]
		public 	const 	 string ScreenResolution = "screenResolution";

		
		[Register ("SESSION_CONTROL")]
		public 	const 	 string SessionControl = "sessionControl";

		
		[Register ("SOCIAL")]
		public 	const 	 string Social = "social";

		
		[Register ("SOCIAL_ACTION")]
		public 	const 	 string SocialAction = "socialAction";

		
		[Register ("SOCIAL_NETWORK")]
		public 	const 	 string SocialNetwork = "socialNetwork";

		
		[Register ("SOCIAL_TARGET")]
		public 	const 	 string SocialTarget = "socialTarget";

		
		[Register ("TIMING")]
		public 	const 	 string Timing = "timing";

		
		[Register ("TIMING_CATEGORY")]
		public 	const 	 string TimingCategory = "timingCategory";

		
		[Register ("TIMING_LABEL")]
		public 	const 	 string TimingLabel = "timingLabel";

		
		[Register ("TIMING_VALUE")]
		public 	const 	 string TimingValue = "timingValue";

		
		[Register ("TIMING_VAR")]
		public 	const 	 string TimingVar = "timingVar";

		
		[Register ("TITLE")]
		public 	const 	 string Title = "title";

		
		[Register ("TRACKING_ID")]
		public 	const 	 string TrackingId = "trackingId";

		
		/// <summary>
		/// The value is "tran", not "transaction", so a key spelled from the name would not match.
		/// </summary>
		[Register ("TRANSACTION")]
		public 	const 	 string Transaction = "tran";

		
		[Register ("TRANSACTION_AFFILIATION")]
		public 	const 	 string TransactionAffiliation = "transactionAffiliation";

		
		[Register ("TRANSACTION_ID")]
		public 	const 	 string TransactionId = "transactionId";

		
		[Register ("TRANSACTION_SHIPPING")]
		public 	const 	 string TransactionShipping = "transactionShipping";

		
		[Register ("TRANSACTION_TAX")]
		public 	const 	 string TransactionTax = "transactionTax";

		
		[Register ("TRANSACTION_TOTAL")]
		public 	const 	 string TransactionTotal = "transactionTotal";

		
		[Register ("USE_SECURE")]
		public 	const 	 string UseSecure = "useSecure";

		
		[Register ("VIEWPORT_SIZE")]
		public 	const 	 string ViewportSize = "viewportSize";
		internal 	static IntPtr java_class_handle;
		/// <summary>
		/// Resolved lazily and cached in java_class_handle. The constants above need no class
		/// lookup, because they are inlined at compile time.
		/// </summary>
		internal 	static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ModelFields", ref java_class_handle);
			}
		}
			
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ModelFields); }
		}

		/// <summary>
		/// Internal, so only the runtime wraps Java instances of this class. Callers use only the
		/// constants.
		/// </summary>
		internal ModelFields (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
