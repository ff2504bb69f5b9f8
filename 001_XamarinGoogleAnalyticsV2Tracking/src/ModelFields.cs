/*
 * Exposes the string keys of the Java ModelFields class as C# constants, and a Register attribute
 * ties each one to its Java field name. Managed code can therefore name the fields of a tracking
 * hit without a JNI lookup. The values are compile-time constants copied into the calling code, so
 * none of them touches the Java class at run time. Only the class handle and the internal
 * constructor involve JNI, and they let a Java instance of this class be wrapped when one is
 * handed over.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking {
	[Register ("com/google/analytics/tracking/android/ModelFields", DoNotGenerateAcw=true)]
	public sealed class ModelFields : Java.Lang.Object {
		
		/// <summary>
		/// The Register name is the Java field this constant mirrors and the C# name is a
		/// Pascal-case form of it. The value is the key string itself, and this one is cased
		/// differently from the camel-case keys that follow.
		/// </summary>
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
		/// AppScreen and Description share the value "description", so the two constants are
		/// interchangeable wherever a key is expected.
		/// </summary>
		[Register ("APP_SCREEN")]
		public 	const 	 string AppScreen = "description";

		
		[Register ("APP_VERSION")]
		public 	const 	 string AppVersion = "appVersion";

		
		/// <summary>
		/// This value is all lower case, unlike the camel-case keys around it, and callers must
		/// match it exactly as written.
		/// </summary>
		[Register ("APP_VIEW")]
		public 	const 	 string AppView = "appview";

		
		/// <summary>
		/// Some keys are short codes rather than spelled-out names, as here and in QueueTime and
		/// Transaction. Each must match its Java counterpart character for character, so it is kept
		/// exactly as given.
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
		/// <summary>
		/// Starts at zero. The class_ref getter fills it in on the first read through its ref
		/// parameter.
		/// </summary>
		internal 	static IntPtr java_class_handle;
		/// <summary>
		/// Each read passes the cached handle by ref to FindClass. The Java class is therefore
		/// looked up only while java_class_handle is still zero, and the stored handle is returned
		/// on later reads.
		/// </summary>
		internal 	static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ModelFields", ref java_class_handle);
			}
		}
			
		/// <summary>
		/// The runtime uses ThresholdClass and ThresholdType to decide which Java class and which
		/// managed type bound method calls are dispatched against. Both name ModelFields itself,
		/// and because the class is sealed no subclass can supply others.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ModelFields); }
		}

		/// <summary>
		/// This is the type's only constructor. It is internal and takes a raw handle, so it can
		/// only wrap an existing Java object, and ownership of that reference follows the transfer
		/// argument.
		/// </summary>
		internal ModelFields (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
