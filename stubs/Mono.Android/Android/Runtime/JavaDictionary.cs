// Stand-in for Android.Runtime.JavaDictionary<K,V> of Mono.Android: java.util.Map to and from a managed dictionary.
// Keys and values cross as Java objects: strings as strings, peers (Java.Lang.Integer, Long, ...) as their Java objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	/// <summary>A managed copy of a Java map's entries.</summary>
	public class JavaDictionary<K, V> : Dictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var map = (IDictionary) JavaVM.Deref (handle);
			var copy = new JavaDictionary<K, V> ();
			foreach (DictionaryEntry entry in map)
				copy.Add ((K) ToManaged (entry.Key, typeof (K)), (V) ToManaged (entry.Value, typeof (V)));
			JavaVM.Release (handle, transfer);
			return copy;
		}

		/// <summary>A new Java map (a local reference) holding the dictionary's entries, typed as the Java side reads them.</summary>
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			var map = (IDictionary) Activator.CreateInstance (typeof (Dictionary<,>).MakeGenericType (JavaType (typeof (K)), JavaType (typeof (V))));
			foreach (var entry in dictionary)
				map.Add (ToJava (entry.Key), ToJava (entry.Value));
			return JavaVM.NewRef (map, false);
		}

		static object ToManaged (object value, Type type)
		{
			if (value == null || type == typeof (string))
				return value;
			return JavaVM.GetObject (JavaVM.NewRef (value, false), JniHandleOwnership.TransferLocalRef, type);
		}

		static object ToJava (object value) => value is IJavaObject peer ? JavaVM.Deref (peer.Handle) : value;

		static Type JavaType (Type type) => type == typeof (Java.Lang.Integer) ? typeof (int) : type == typeof (Java.Lang.Long) ? typeof (long)
			: type == typeof (string) ? typeof (string) : typeof (object);
	}
}
