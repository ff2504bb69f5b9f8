// Stand-in for the Java VM behind Mono.Android's JNIEnv: a table of handles (local and global refs) to the objects of
// the Java side, which here are plain C# objects: strings, boxed primitives, maps, instances of the Java-side classes
// (C# types named after the Java class: a/b/C$D is a.b.C+D, in any assembly of the app's folder) and managed peers
// made in C# (their Java object is the peer itself). Java-side code calls other Java objects through Call, which
// reaches a managed peer through the connector of its method's [Register], as an Android callable wrapper does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;

namespace Android.Runtime
{
	internal static class JavaVM
	{
		sealed class Ref
		{
			public object Target;
			public bool Global;
		}

		sealed class Method
		{
			public Type Class;
			public string Name, Signature;
			public char[] Parameters;
			public char Return;
			public bool Static;
			public MethodBase Java;     // a method or constructor of a Java-side class
			public MethodInfo Managed;  // a [Register]ed method of a managed peer, reached through its connector
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, Ref> refs = new ();
		static long lastRef = 0x10000;
		static readonly List<Method> methods = new ();
		static readonly Dictionary<(Type, string, string, bool), IntPtr> methodIds = new ();
		static readonly Dictionary<object, WeakReference<IJavaObject>> peers = new (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, Type> classes = new ();
		static bool classPathLoaded;

		static readonly Dictionary<string, Type> builtins = new () {
			["java/lang/Object"] = typeof (object), ["java/lang/String"] = typeof (string),
			["java/lang/Long"] = typeof (long), ["java/lang/Integer"] = typeof (int),
			["java/lang/Boolean"] = typeof (bool),
		};

		// --- references

		internal static IntPtr NewRef (object target, bool global)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (gate) {
				var handle = new IntPtr (++lastRef);
				refs.Add (handle, new Ref { Target = target, Global = global });
				return handle;
			}
		}

		internal static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (refs.TryGetValue (handle, out var r))
					return r.Target;
			}
			throw new InvalidOperationException ($"JNI ERROR: use of invalid or deleted reference 0x{handle:x}");
		}

		internal static void DeleteRef (IntPtr handle, bool global)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) {
				if (!refs.TryGetValue (handle, out var r) || r.Global != global)
					throw new InvalidOperationException ($"JNI ERROR: Delete{(global ? "Global" : "Local")}Ref of 0x{handle:x}, which is not a live {(global ? "global" : "local")} reference");
				refs.Remove (handle);
			}
		}

		/// <summary>Deletes the reference when its owner hands it over.</summary>
		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteRef (handle, false);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteRef (handle, true);
		}

		// --- peers

		/// <summary>A global reference for a peer made in C#: its Java object is the peer itself.</summary>
		internal static IntPtr SelfRef (IJavaObject peer) => NewRef (peer, true);

		/// <summary>The peer's own global reference to the object that <paramref name="value"/> refers to; the peer becomes
		/// that object's peer unless it already has a live one.</summary>
		internal static IntPtr Adopt (IJavaObject peer, IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return IntPtr.Zero;
			var target = Deref (value);
			var handle = NewRef (target, true);
			Release (value, transfer);
			if (!(target is IJavaObject))
				lock (gate)
					if (!peers.TryGetValue (target, out var old) || !old.TryGetTarget (out _))
						peers[target] = new WeakReference<IJavaObject> (peer);
			return handle;
		}

		/// <summary>Releases a peer's handle (Dispose).</summary>
		internal static void Drop (IJavaObject peer, ref IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			var target = Deref (handle);
			lock (gate)
				if (peers.TryGetValue (target, out var p) && p.TryGetTarget (out var live) && live == peer)
					peers.Remove (target);
			DeleteRef (handle, true);
			handle = IntPtr.Zero;
		}

		/// <summary>Java.Lang.Object.GetObject: the one peer of the referenced object, made on first need as the most
		/// derived managed class registered for its Java class that is a <paramref name="wanted"/>, or for an interface
		/// the invoker its [Register] names.</summary>
		internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type wanted)
		{
			if (handle == IntPtr.Zero)
				return null;
			var target = Deref (handle);
			IJavaObject peer = target as IJavaObject;
			if (peer == null)
				lock (gate)
					if (peers.TryGetValue (target, out var weak) && weak.TryGetTarget (out var live) && wanted.IsInstanceOfType (live))
						peer = live;
			if (peer != null) {
				if (!wanted.IsInstanceOfType (peer))
					throw new InvalidCastException ($"Unable to convert instance of type '{ClassName (peer)}' to type '{wanted}'.");
				Release (handle, transfer);
				return peer;
			}
			var type = PeerType (target.GetType (), wanted);
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new MissingMethodException ($"{type} has no (IntPtr, JniHandleOwnership) constructor to wrap a {JavaName (target.GetType ())}");
			return (IJavaObject) Unwrap (() => ctor.Invoke (new object [] { handle, transfer }));
		}

		static Type PeerType (Type javaClass, Type wanted)
		{
			for (var c = javaClass; c != null; c = c.BaseType) {
				var bound = ManagedClasses (JavaName (c)).FirstOrDefault (t => wanted.IsAssignableFrom (t));
				if (bound != null)
					return bound;
			}
			if (wanted.IsInterface) {
				var invoker = wanted.GetCustomAttribute<RegisterAttribute> (false)?.Connector;
				if (!string.IsNullOrEmpty (invoker))
					return wanted.Assembly.GetType (invoker.Replace ('/', '+'), true);
			}
			if (wanted.IsAbstract)
				throw new InvalidCastException ($"No managed class wraps a {JavaName (javaClass)} as {wanted}");
			return wanted;
		}

		static ILookup<string, Type> registered;
		static int registeredFrom;

		/// <summary>The managed classes (bindings and the host's own) registered for a Java class name.</summary>
		static IEnumerable<Type> ManagedClasses (string javaName)
		{
			var assemblies = Assemblies ().ToArray ();
			lock (gate) {
				if (registered == null || registeredFrom != assemblies.Length) {
					registered = assemblies.Where (a => a == typeof (JavaVM).Assembly || a.GetReferencedAssemblies ().Any (n => n.Name == "Mono.Android"))
						.SelectMany (TypesOf)
						.Where (t => t.IsClass && !t.IsAbstract && typeof (IJavaObject).IsAssignableFrom (t) && t.GetCustomAttribute<RegisterAttribute> (false) != null)
						.ToLookup (t => t.GetCustomAttribute<RegisterAttribute> (false).Name);
					registeredFrom = assemblies.Length;
				}
				return registered [javaName];
			}
		}

		// --- classes

		/// <summary>FindClass: a Java-side class as the C# type of that name, else a class of the Android host's own
		/// (a managed type of Mono.Android registered with that name), else NoClassDefFoundError.</summary>
		internal static Type FindClass (string name)
		{
			lock (gate)
				if (classes.TryGetValue (name, out var known))
					return known;
			var type = builtins.GetValueOrDefault (name) ?? Lookup (name);
			if (type == null && !classPathLoaded) {
				LoadClassPath ();
				type = Lookup (name);
			}
			if (type == null)
				throw new Java.Lang.NoClassDefFoundError (name);
			lock (gate)
				classes[name] = type;
			return type;
		}

		static Type Lookup (string name)
		{
			var clrName = name.Replace ('/', '.').Replace ('$', '+');
			return Assemblies ().Where (a => a != typeof (JavaVM).Assembly).Select (a => a.GetType (clrName))
				.FirstOrDefault (t => t != null && !typeof (IJavaObject).IsAssignableFrom (t))
				?? TypesOf (typeof (JavaVM).Assembly).OrderBy (t => t.IsInterface ? 0 : 1).FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
		}

		/// <summary>Loads the assemblies of the app's folder, where the Java side travels with the binding.</summary>
		static void LoadClassPath ()
		{
			classPathLoaded = true;
			var loaded = new HashSet<string> (Assemblies ().Select (a => a.GetName ().Name));
			foreach (var file in Directory.GetFiles (AppContext.BaseDirectory, "*.dll")) {
				try {
					var name = AssemblyName.GetAssemblyName (file);
					if (loaded.Add (name.Name))
						Assembly.Load (name);
				} catch (Exception e) when (e is BadImageFormatException || e is FileLoadException || e is FileNotFoundException) {
				}
			}
		}

		static IEnumerable<Assembly> Assemblies () => AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic);

		internal static IEnumerable<Type> TypesOf (Assembly a)
		{
			try {
				return a.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		/// <summary>The JNI name of a class: its [Register] name, the java/lang name of a boxed primitive or string,
		/// else the type's full name with slashes (and $ for nested types).</summary>
		internal static string JavaName (Type type)
		{
			var registered = type.GetCustomAttribute<RegisterAttribute> (false)?.Name;
			if (registered != null)
				return registered;
			foreach (var b in builtins)
				if (b.Value == type)
					return b.Key;
			return type.FullName.Replace ('.', '/').Replace ('+', '$');
		}

		/// <summary>getClass().getName() of a Java object: dotted, nested classes with $.</summary>
		internal static string ClassName (object obj) => JavaName (obj.GetType ()).Replace ('/', '.');

		internal static bool IsInstanceOf (object obj, Type javaClass)
		{
			if (obj == null || javaClass.IsInstanceOfType (obj))
				return true;
			// A managed peer is an instance of each Java class or interface that it or its bases register.
			var name = JavaName (javaClass);
			return obj is IJavaObject && obj.GetType ().GetInterfaces ().Concat (Bases (obj.GetType ()))
				.Any (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
		}

		static IEnumerable<Type> Bases (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				yield return t;
		}

		// --- methods

		internal static IntPtr MethodId (Type javaClass, string name, string signature, bool isStatic)
		{
			var key = (javaClass, name, signature, isStatic);
			lock (gate)
				if (methodIds.TryGetValue (key, out var known))
					return known;
			var close = signature.IndexOf (')');
			var method = new Method { Class = javaClass, Name = name, Signature = signature, Static = isStatic,
				Parameters = Kinds (signature.Substring (1, close - 1)), Return = signature [close + 1] };
			if (typeof (IJavaObject).IsAssignableFrom (javaClass) && !isStatic)
				method.Managed = javaClass.GetInterfaces ().Prepend (javaClass)
					.SelectMany (t => t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					.FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> (true) is RegisterAttribute r && r.Name == name && r.Signature == signature);
			else
				method.Java = (name == "<init>" ? javaClass.GetConstructors ().Cast<MethodBase> ()
						: javaClass.GetMethods (BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance)).Where (m => m.Name == name))
					.FirstOrDefault (m => Fits (m, method));
			if (method.Managed == null && method.Java == null)
				throw new Java.Lang.NoSuchMethodError ($"no {(isStatic ? "static" : "non-static")} method \"L{JavaName (javaClass)};.{name}{signature}\"");
			lock (gate) {
				if (methodIds.TryGetValue (key, out var raced))
					return raced;
				methods.Add (method);
				return methodIds[key] = new IntPtr (methods.Count);
			}
		}

		/// <summary>The kinds of a descriptor list: the primitive letter, or L for any object (arrays included).</summary>
		static char[] Kinds (string descriptors) => Regex.Replace (descriptors, @"\[*(\[.|L[^;]*;)", "L").ToCharArray ();

		static bool Fits (MethodBase m, Method method)
		{
			var ps = m.GetParameters ();
			if (ps.Length != method.Parameters.Length)
				return false;
			for (int i = 0; i < ps.Length; i++)
				if (!Fits (ps [i].ParameterType, method.Parameters [i]))
					return false;
			return m is ConstructorInfo || Fits (((MethodInfo) m).ReturnType, method.Return);
		}

		static bool Fits (Type type, char kind) => kind switch {
			'V' => type == typeof (void),
			'Z' => type == typeof (bool),
			'I' => type == typeof (int),
			'J' => type == typeof (long),
			'F' => type == typeof (float),
			'D' => type == typeof (double),
			_ => !type.IsValueType || Nullable.GetUnderlyingType (type) != null,
		};

		static Method MethodOf (IntPtr id)
		{
			lock (gate) {
				int index = (int) id - 1;
				if (index < 0 || index >= methods.Count)
					throw new InvalidOperationException ($"JNI ERROR: invalid method ID 0x{id:x}");
				return methods [index];
			}
		}

		/// <summary>A JNI call: the arguments converted by the method's signature, the result a Java-side value.</summary>
		internal static object Invoke (IntPtr self, IntPtr methodId, JValue[] args)
		{
			var method = MethodOf (methodId);
			if (args.Length != method.Parameters.Length)
				throw new ArgumentException ($"{method.Name}{method.Signature} takes {method.Parameters.Length} arguments, given {args.Length}");
			var values = new object [args.Length];
			for (int i = 0; i < args.Length; i++)
				values [i] = method.Parameters [i] switch {
					'Z' => args [i].z, 'I' => args [i].i, 'J' => args [i].j, 'F' => args [i].f, 'D' => args [i].d,
					_ => Deref (args [i].l),
				};
			return Invoke (method, Deref (self), values);
		}

		static object Invoke (Method method, object self, object[] args)
		{
			if (method.Managed != null)
				return CallPeer (method, self, args);
			if (method.Java is ConstructorInfo || !method.Static) {
				if (self == null)
					throw new NullReferenceException ($"Attempt to invoke {method.Name}{method.Signature} on a null object reference");
				if (!method.Class.IsInstanceOfType (self))
					throw new InvalidCastException ($"JNI ERROR: {method.Name}{method.Signature} of {JavaName (method.Class)} called on a {ClassName (self)}");
			}
			return Unwrap (() => method.Java.Invoke (method.Static ? null : self, args));
		}

		/// <summary>Java calling a managed peer: the delegate that the connector of the method's [Register] gives, called
		/// with local references for the object arguments, as an Android callable wrapper's native method.</summary>
		static object CallPeer (Method method, object peer, object[] args)
		{
			var register = method.Managed.GetCustomAttribute<RegisterAttribute> (true);
			var connector = register.Connector.Split (':', 2);
			var holder = connector.Length > 1 ? Type.GetType (connector [1].Replace ('/', '+'), true) : method.Managed.GetBaseDefinition ().DeclaringType;
			var handler = (Delegate) holder.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
			var native = new object [args.Length + 2];
			var made = new List<IntPtr> ();
			native [0] = IntPtr.Zero;
			native [1] = NewRef (peer, false);
			made.Add ((IntPtr) native [1]);
			for (int i = 0; i < args.Length; i++) {
				native [i + 2] = method.Parameters [i] == 'L' ? NewRef (args [i], false) : args [i];
				if (method.Parameters [i] == 'L')
					made.Add ((IntPtr) native [i + 2]);
			}
			try {
				var result = Unwrap (() => handler.DynamicInvoke (native));
				if (method.Return != 'L' && method.Return != '[')
					return result;
				var value = Deref ((IntPtr) result);
				DeleteRef ((IntPtr) result, false);
				return value;
			} finally {
				foreach (var r in made)
					DeleteRef (r, false);
			}
		}

		static object Unwrap (Func<object> call)
		{
			try {
				return call ();
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		/// <summary>For Java-side code: calls a Java method (by its name and JNI signature) on any Java object, a managed
		/// peer made in C# included, and gives the Java-side result.</summary>
		internal static object Call (object self, string name, string signature, params object[] args)
		{
			if (self == null)
				throw new NullReferenceException ($"Attempt to invoke {name}{signature} on a null object reference");
			var method = MethodOf (MethodId (self.GetType (), name, signature, false));
			return Invoke (method, self, args);
		}

		/// <summary>AllocObject: a Java-side object whose constructor FinishCreateInstance then runs.</summary>
		internal static IntPtr Allocate (Type javaClass) => NewRef (RuntimeHelpers.GetUninitializedObject (javaClass), false);
	}
}
