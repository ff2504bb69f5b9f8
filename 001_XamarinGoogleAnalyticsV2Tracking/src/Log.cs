/*
 * Gives C# access to the static methods of the analytics library's Java Log class. These are a
 * debug flag with its getter and setter, and logging calls named d, e, i, v and w, each with a
 * Debug-suffixed variant. Each call caches its static method ID on first use and turns the C#
 * string into a Java local reference. It then calls the Java method, deletes that reference, and
 * returns the int Java gave back. The constructor only wraps a Java object that already exists.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking {
	/// <summary>
	/// DoNotGenerateAcw: no Java callable wrapper is produced for this type, so the existing Java
	/// class is used as it is.
	/// </summary>
	[Register ("com/google/analytics/tracking/android/Log", DoNotGenerateAcw=true)]
	public class Log : Java.Lang.Object {
		/// <summary>
		/// Java class handle, cached through FindClass's ref argument on the first use of
		/// class_ref.
		/// </summary>
		internal 	static IntPtr java_class_handle;
		internal 	static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Log", ref java_class_handle);
			}
		}
			
		/// <summary>
		/// ThresholdClass and ThresholdType tie the base object to this Java class and managed
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Log); }
		}

		/// <summary>
		/// Used only to wrap an existing reference. transfer says whether the wrapper takes
		/// ownership of it.
		/// </summary>
		protected Log (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Calls Java on every read, so it reflects a change made by SetDebug or by Java code.
		/// </summary>
		public 	static 	 bool IsDebugEnabled {
			[Register ("isDebugEnabled", "()Z", "GetIsDebugEnabledHandler")]
			get {
				// Resolves the static method ID once. Every later read reuses the cached value.
				if (id_isDebugEnabled == IntPtr.Zero)
					id_isDebugEnabled = JNIEnv.GetStaticMethodID (class_ref, "isDebugEnabled", "()Z");
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isDebugEnabled);
			}
		}
		private 	static 	 IntPtr id_isDebugEnabled;
		
		/// <summary>
		/// The connector is empty because a static method cannot be overridden, so nothing is
		/// routed back from Java.
		/// </summary>
		[Register ("d", "(Ljava/lang/String;)I", "")]		public 	static 	 int D (string p0)
		{
			if (id_d_Ljava_lang_String_ == IntPtr.Zero)
				id_d_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "d", "(Ljava/lang/String;)I");
			// NewString creates a Java local reference that must be released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			int __ret = JNIEnv.CallStaticIntMethod (class_ref, id_d_Ljava_lang_String_, new JValue (native_p0));
			// Frees the Java string straight after the call. Without this, each log call would
			// hold a local reference until the thread returns to Java.
			JNIEnv.DeleteLocalRef (native_p0);
			// Passes on the int that Java's d returned, unchanged.
			return __ret;
		}

		/// <summary>
		/// Method IDs are per method, so each logging call keeps its own cached field like this
		/// one.
		/// </summary>
		private 	static 	 IntPtr id_d_Ljava_lang_String_;
		
		/// <summary>
		/// Same pattern as D, but calls Java's dDebug.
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
		
		/// <summary>
		/// Same pattern, for Java's e.
		/// </summary>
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
		
		/// <summary>
		/// Same pattern, for eDebug.
		/// </summary>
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
		
		/// <summary>
		/// Same pattern, for Java's i.
		/// </summary>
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
		
		/// <summary>
		/// Same pattern, for iDebug.
		/// </summary>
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
		/// Passes the bool directly in a JValue. No local reference is created, so nothing needs
		/// freeing.
		/// </summary>
		[Register ("setDebug", "(Z)V", "")]		public 	static 	 void SetDebug (bool p0)
		{
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetStaticMethodID (class_ref, "setDebug", "(Z)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_setDebug_Z, new JValue (p0));
		}

		private 	static 	 IntPtr id_setDebug_Z;
		
		/// <summary>
		/// Same pattern as D, for Java's v.
		/// </summary>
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
		
		/// <summary>
		/// Same pattern, for vDebug.
		/// </summary>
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
		
		/// <summary>
		/// Same pattern, for Java's w.
		/// </summary>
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
		
		/// <summary>
		/// Same pattern, for wDebug.
		/// </summary>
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
}
