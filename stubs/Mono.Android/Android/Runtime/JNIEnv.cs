// Stand-in for Android.Runtime.JNIEnv of Mono.Android: the JNI calls that bindings make, answered by the in-process
// Java VM of JavaVM.cs. A wrong class, method name or signature fails as on a JVM (NoClassDefFoundError,
// NoSuchMethodError).
using System;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		public static IntPtr FindClass (string classname) => JavaVM.NewRef (JavaVM.FindClass (classname), true);

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaVM.MethodId (Class (kls), name, signature, false);

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => JavaVM.MethodId (Class (jclass), name, sig, true);

		static Type Class (IntPtr jclass) => JavaVM.Deref (jclass) as Type ?? throw new ArgumentException ($"JNI ERROR: 0x{jclass:x} is not a class");

		public static IntPtr GetObjectClass (IntPtr jobject) => JavaVM.NewRef (Object (jobject).GetType (), false);

		static object Object (IntPtr jobject) => JavaVM.Deref (jobject) ?? throw new NullReferenceException ("JNI ERROR: null object");

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => JavaVM.IsInstanceOf (JavaVM.Deref (obj), Class (clazz));

		public static string GetClassNameFromInstance (IntPtr jobject) => JavaVM.JavaName (Object (jobject).GetType ());

		public static IntPtr NewGlobalRef (IntPtr jobject) => JavaVM.NewRef (JavaVM.Deref (jobject), true);

		public static void DeleteGlobalRef (IntPtr jobject) => JavaVM.DeleteRef (jobject, true);

		public static void DeleteLocalRef (IntPtr jobject) => JavaVM.DeleteRef (jobject, false);

		public static IntPtr NewString (string text) => JavaVM.NewRef (text, false);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string) JavaVM.Deref (value);
			JavaVM.Release (value, transfer);
			return text;
		}

		/// <summary>A new local reference to the peer's Java object, for Java to own.</summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : JavaVM.NewRef (JavaVM.Deref (value.Handle), false);

		// Object creation: StartCreateInstance allocates the Java object, FinishCreateInstance runs its constructor.

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => JavaVM.Allocate (Class (jclass));

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
			=> JavaVM.Invoke (instance, constructorId, constructorParameters);

		/// <summary>For a managed subclass of a bound class: the Java object is made of the nearest bound class.</summary>
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			// Mono.Android makes the Java object an instance of the managed type's own Java
			// callable wrapper class; this stub allocates the nearest [Register]ed class in the
			// type's base chain instead.
			for (var t = type; t != null; t = t.BaseType) {
				var register = (RegisterAttribute) Attribute.GetCustomAttribute (t, typeof (RegisterAttribute), false);
				if (register != null)
					return JavaVM.Allocate (JavaVM.FindClass (register.Name));
			}
			throw new ArgumentException ($"{type} has no registered Java class");
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
			=> JavaVM.Invoke (instance, JavaVM.MethodId (Object (instance).GetType (), "<init>", jniCtorSignature, false), constructorParameters);

		// Calls: virtual, non-virtual (the Java side has no managed overrides to skip) and static.

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaVM.Invoke (jobject, jmethod, parms);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaVM.NewRef (JavaVM.Invoke (jobject, jmethod, parms), false);

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool) JavaVM.Invoke (jobject, jmethod, parms);

		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (double) JavaVM.Invoke (jobject, jmethod, parms);

		/// <summary>
		/// jclass is ignored in every CallNonvirtual method here, and the call dispatches like the
		/// virtual one; JNI's CallNonvirtual functions run the given class's implementation even
		/// where the object's class overrides it.
		/// </summary>
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallVoidMethod (jobject, jmethod, parms);

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallObjectMethod (jobject, jmethod, parms);

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallBooleanMethod (jobject, jmethod, parms);

		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallDoubleMethod (jobject, jmethod, parms);

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaVM.Invoke (IntPtr.Zero, jmethod, parms);

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaVM.NewRef (JavaVM.Invoke (IntPtr.Zero, jmethod, parms), false);

		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool) JavaVM.Invoke (IntPtr.Zero, jmethod, parms);

		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (int) JavaVM.Invoke (IntPtr.Zero, jmethod, parms);
	}
}
