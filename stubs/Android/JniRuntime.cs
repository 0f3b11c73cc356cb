// Stand-in of Mono.Android's Java runtime (Android.Runtime): no JVM, a JNIEnv over an in-memory table of
// classes, member ids, objects and references. Only the members the 001_Com bindings call, plus what a test
// needs to read back: each call is recorded per thread, methods without native code return Java's defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged in this stub, unlike Mono.Android, which wraps it so that
		/// a managed exception thrown inside a Java-to-managed callback is caught at the boundary.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>java.util.Map: a copy of the entries, Java peers stored as their Java objects.</summary>
	public class JavaDictionary
	{
		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			// The Hashtable is detached from the Java map, so changes made to it never reach the
			// Java side, unlike Mono.Android's JavaDictionary, which is a live view of the map.
			var map = new Hashtable ((IDictionary) JNIEnv.Resolve (handle));
			JNIEnv.Transfer (handle, transfer);
			return map;
		}

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			var map = new Hashtable ();
			foreach (DictionaryEntry e in dictionary)
				map [JNIEnv.ToJava (e.Key)] = JNIEnv.ToJava (e.Value);
			return JNIEnv.NewLocal (map);
		}
	}

	/// <summary>One JNI argument. Kind remembers which constructor filled it; a call checks it against the signature.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal IntPtr l;
		/// <summary>
		/// Kind exists only in this stub, and it makes the struct larger than JNI's 8-byte jvalue;
		/// Mono.Android's JValue also has byte, char, short, float and double constructors, and JNI
		/// never checks an argument against the signature.
		/// </summary>
		[FieldOffset (8)] internal char Kind;

		public JValue (bool value) : this () { z = value; Kind = 'Z'; }
		public JValue (int value) : this () { i = value; Kind = 'I'; }
		public JValue (long value) : this () { j = value; Kind = 'J'; }
		public JValue (IntPtr value) : this () { l = value; Kind = 'L'; }
		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle) { }
	}

	/// <summary>A Java class of the table: static fields keep what is set; natives are the methods that have code.</summary>
	public sealed class JavaClass
	{
		internal JavaClass (string name, JavaClass super) { Name = name; Super = super; }
		public string Name { get; }
		public JavaClass Super { get; }
		internal IntPtr Handle;
		internal readonly Dictionary<JavaMember, object> Statics = new Dictionary<JavaMember, object> ();
		internal readonly Dictionary<string, Delegate> Natives = new Dictionary<string, Delegate> ();
		public override string ToString () => Name;
	}

	/// <summary>An object of a Java class; its fields keep what is set.</summary>
	public sealed class JavaInstance
	{
		internal JavaInstance (JavaClass c) { Class = c; }
		public JavaClass Class { get; }
		internal readonly Dictionary<JavaMember, object> Fields = new Dictionary<JavaMember, object> ();
		public override string ToString () => Class.Name + "@" + RuntimeHelpers.GetHashCode (this).ToString ("x");
	}

	sealed record JavaMember (JavaClass Class, string Name, string Signature, bool Static);

	public enum CallKind { Virtual, Nonvirtual, Static }

	/// <summary>A call as it reached the table. Strings, arrays and maps in Args are copies taken at the call.</summary>
	public sealed record JavaCall (CallKind Kind, string Class, string Name, string Signature, object [] Args)
	{
		public override string ToString () => $"{Kind} {Class}.{Name}{Signature} ({string.Join (", ", Args.Select (Show))})";

		public static string Show (object v) => v switch {
			null => "null",
			string s => "\"" + s + "\"",
			bool b => b ? "true" : "false",
			IDictionary d => "{" + string.Join (", ", d.Cast<DictionaryEntry> ().Select (e => Show (e.Key) + "=" + Show (e.Value))) + "}",
			IEnumerable a => "[" + string.Join (", ", a.Cast<object> ().Select (Show)) + "]",
			_ => v.ToString (),
		};
	}

	public static class JNIEnv
	{
		static readonly object gate = new object ();
		static long next = 0x1000;
		static readonly Dictionary<IntPtr, (object Target, bool Global)> refs = new Dictionary<IntPtr, (object, bool)> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<Type, JavaClass> managedClasses = new Dictionary<Type, JavaClass> ();
		static readonly Dictionary<JavaMember, IntPtr> memberIds = new Dictionary<JavaMember, IntPtr> ();
		static readonly Dictionary<IntPtr, JavaMember> members = new Dictionary<IntPtr, JavaMember> ();
		static readonly ConditionalWeakTable<object, IJavaObject> peers = new ConditionalWeakTable<object, IJavaObject> ();
		[ThreadStatic] static List<IntPtr> locals;
		[ThreadStatic] static List<JavaCall> calls;

		static List<IntPtr> Locals => locals ??= new List<IntPtr> ();
		/// <summary>The calls this thread made, oldest first.</summary>
		public static List<JavaCall> Calls => calls ??= new List<JavaCall> ();
		/// <summary>Local references this thread holds and has not deleted.</summary>
		public static int LocalReferenceCount => Locals.Count;

		// references
		internal static IntPtr NewLocal (object target)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (gate) {
				var h = (IntPtr) next++;
				refs [h] = (target, false);
				Locals.Add (h);
				return h;
			}
		}

		static IntPtr NewGlobal (object target)
		{
			lock (gate) {
				var h = (IntPtr) next++;
				refs [h] = (target, true);
				return h;
			}
		}

		internal static object Resolve (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate)
				return refs.TryGetValue (handle, out var r) ? r.Target : throw new ArgumentException ($"0x{handle:x} is no live JNI reference");
		}

		public static void DeleteLocalRef (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) {
				if (!refs.TryGetValue (handle, out var r) || r.Global || !Locals.Remove (handle))
					throw new ArgumentException ($"0x{handle:x} is no local reference of this thread");
				refs.Remove (handle);
			}
		}

		internal static void Transfer (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
		}

		internal static object ToJava (object value) => value is IJavaObject o ? Resolve (o.Handle) : value;

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewLocal (Resolve (value.Handle));

		/// <summary>Java.Lang.Object.SetHandle: the peer keeps a global reference and is found again from its object.</summary>
		internal static IntPtr Attach (IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return IntPtr.Zero;
			var target = Resolve (handle);
			var global = NewGlobal (target);
			peers.AddOrUpdate (target, peer);
			Transfer (handle, transfer);
			return global;
		}

		internal static void Detach (IJavaObject peer)
		{
			if (peer.Handle == IntPtr.Zero)
				return;
			var target = Resolve (peer.Handle);
			lock (gate)
				refs.Remove (peer.Handle);
			if (peers.TryGetValue (target, out var p) && p == peer)
				peers.Remove (target);
		}

		/// <summary>Java.Lang.Object.GetObject: the live peer of the object, else a new wrapper (T's invoker for an interface or abstract T).</summary>
		internal static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (peers.TryGetValue (Resolve (handle), out var peer) && peer is T found) {
				Transfer (handle, transfer);
				return found;
			}
			var type = typeof (T);
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker") ?? throw new InvalidCastException ("no invoker for " + type);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		// classes and members
		static JavaClass ClassNamed (string name, JavaClass super = null)
		{
			lock (gate) {
				if (!classes.TryGetValue (name, out var c)) {
					c = classes [name] = new JavaClass (name, super ?? (name == "java/lang/Object" ? null : ClassNamed ("java/lang/Object")));
					c.Handle = NewGlobal (c);
				}
				return c;
			}
		}

		/// <summary>The Java class of a managed type: its [Register] name, else a class made for it whose natives are the type's overrides of bound methods.</summary>
		static JavaClass ClassOf (Type type)
		{
			var reg = type?.GetCustomAttribute<RegisterAttribute> (false);
			if (reg != null || !typeof (IJavaObject).IsAssignableFrom (type) || type == typeof (Java.Lang.Object))
				return ClassNamed (reg?.Name ?? "java/lang/Object");
			lock (gate) {
				if (managedClasses.TryGetValue (type, out var c))
					return c;
				var ns = type.Namespace ?? "";
				var name = (ns.ToLowerInvariant ().Replace ('.', '/') + "/" + type.FullName.Substring (ns.Length).TrimStart ('.')).TrimStart ('/').Replace ('+', '$');
				c = managedClasses [type] = ClassNamed (name, ClassOf (type.BaseType));
				foreach (var m in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var bound = m.GetBaseDefinition ();
					var r = bound.GetCustomAttribute<RegisterAttribute> ();
					if (bound == m || string.IsNullOrEmpty (r?.Connector))
						continue;
					var connector = bound.DeclaringType.GetMethod (r.Connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
					if (connector != null)
						c.Natives [r.Name + r.Signature] = (Delegate) connector.Invoke (null, null);
				}
				return c;
			}
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			// Any name gives a class here, made on first use with java/lang/Object as its super,
			// unlike Mono.Android's FindClass, which throws when the JVM has no such class.
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = ClassNamed (classname).Handle;
			return cachedJniClassHandle;
		}

		static IntPtr MemberId (IntPtr jclass, string name, string sig, bool isStatic)
		{
			var m = new JavaMember ((JavaClass) Resolve (jclass), name, sig, isStatic);
			lock (gate) {
				if (!memberIds.TryGetValue (m, out var id)) {
					memberIds [m] = id = (IntPtr) next++;
					members [id] = m;
				}
				return id;
			}
		}

		static JavaMember Member (IntPtr id)
		{
			lock (gate)
				return members.TryGetValue (id, out var m) ? m : throw new ArgumentException ($"0x{id:x} is no member id");
		}

		/// <summary>
		/// Any name and signature gets an id here, made on first use, unlike JNI, which throws
		/// NoSuchMethodError or NoSuchFieldError for a member the class lacks.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MemberId (kls, name, signature, false);
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => MemberId (jclass, name, sig, true);
		public static IntPtr GetFieldID (IntPtr jclass, string name, string sig) => MemberId (jclass, name, sig, false);
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) => MemberId (jclass, name, sig, true);

		/// <summary>Gives a Java method code (JNI RegisterNatives): fn takes (env, this or class, arguments...).</summary>
		public static void RegisterNatives (IntPtr jclass, string name, string signature, Delegate fn)
		{
			lock (gate)
				((JavaClass) Resolve (jclass)).Natives [name + signature] = fn;
		}

		public static IntPtr AllocObject (IntPtr jclass) => NewLocal (new JavaInstance ((JavaClass) Resolve (jclass)));

		// fields
		static object Field (IntPtr obj, IntPtr fieldId, char kind, bool set, object value = null)
		{
			var m = Member (fieldId);
			if ((m.Signature [0] == '[' ? 'L' : m.Signature [0]) != kind)
				throw new ArgumentException ($"field {m.Name} is {m.Signature}, not {kind}");
			var store = m.Static ? m.Class.Statics : ((JavaInstance) Resolve (obj)).Fields;
			lock (gate) {
				if (set)
					store [m] = value;
				return store.TryGetValue (m, out var v) ? v : null;
			}
		}

		public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) => (bool) (Field (jobject, jfieldID, 'Z', false) ?? false);
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => NewLocal (Field (jobject, jfieldID, 'L', false));
		public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) => Field (jobject, jfieldID, 'Z', true, val);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => Field (jobject, jfieldID, 'L', true, Resolve (val));
		public static int GetStaticIntField (IntPtr jclass, IntPtr jfieldID) => (int) (Field (IntPtr.Zero, jfieldID, 'I', false) ?? 0);
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => NewLocal (Field (IntPtr.Zero, jfieldID, 'L', false));
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, int val) => Field (IntPtr.Zero, jfieldID, 'I', true, val);
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) => Field (IntPtr.Zero, jfieldID, 'L', true, Resolve (val));

		// strings and arrays
		public static IntPtr NewString (string text) => NewLocal (text);
		public static IntPtr NewArray (int [] array) => NewLocal (array?.Clone ());
		public static IntPtr NewArray (byte [] array) => NewLocal (array?.Clone ());

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = (string) Resolve (value);
			Transfer (value, transfer);
			return s;
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var src = (Array) Resolve (array_ptr);
			var copy = Array.CreateInstance (element_type, src.Length);
			Array.Copy (src, copy, src.Length);
			Transfer (array_ptr, transfer);
			return copy;
		}

		public static void CopyArray (IntPtr src, int [] dest) => Array.Copy ((Array) Resolve (src), dest, dest.Length);
		public static void CopyArray (int [] src, IntPtr dest) => Array.Copy (src, (Array) Resolve (dest), src.Length);

		// calls
		static List<string> Parameters (string sig)
		{
			var list = new List<string> ();
			for (int i = 1; sig [i] != ')';) {
				int start = i;
				while (sig [i] == '[')
					i++;
				i = sig [i] == 'L' ? sig.IndexOf (';', i) + 1 : i + 1;
				list.Add (sig.Substring (start, i - start));
			}
			return list;
		}

		static unsafe object Call (CallKind kind, IntPtr self, IntPtr jclass, IntPtr methodId, JValue* args, int count = -1)
		{
			var m = Member (methodId);
			var types = Parameters (m.Signature);
			if (count >= 0 && count != types.Count)
				throw new ArgumentException ($"{m.Name}{m.Signature} takes {types.Count} arguments, not {count}");
			var raw = new object [types.Count + 2];
			var shown = new object [types.Count];
			for (int n = 0; n < types.Count; n++) {
				char want = types [n] [0] == '[' ? 'L' : types [n] [0];
				if (args [n].Kind != want)
					throw new ArgumentException ($"argument {n} of {m.Name}{m.Signature} is a {args [n].Kind}, not a {want}");
				raw [n + 2] = want switch { 'Z' => args [n].z, 'I' => args [n].i, 'J' => args [n].j, _ => (object) args [n].l };
				shown [n] = want != 'L' ? raw [n + 2] : Resolve (args [n].l) switch {
					Array a => a.Clone (), IDictionary d => new Hashtable (d), var o => o };
			}
			var start = kind == CallKind.Virtual ? (Resolve (self) as JavaInstance)?.Class : (JavaClass) Resolve (jclass);
			Calls.Add (new JavaCall (kind, (kind == CallKind.Virtual ? m.Class : start).Name, m.Name, m.Signature, shown));
			Delegate fn = null;
			lock (gate)
				for (var c = start; c != null && fn == null; c = c.Super)
					c.Natives.TryGetValue (m.Name + m.Signature, out fn);
			char ret = m.Signature [m.Signature.IndexOf (')') + 1];
			// A JVM would run the Java body of the method here; this table has no Java bodies, so
			// a method with no native anywhere up the Super chain does nothing and gives only its
			// return type's zero value.
			if (fn == null)
				return ret switch { 'Z' => false, 'I' => 0, 'J' => 0L, 'V' => null, _ => IntPtr.Zero };
			// a native frame: the locals made inside are freed on return, an object result comes back as a new local
			raw [1] = kind == CallKind.Static ? jclass : self;
			int mark = Locals.Count;
			object result = null;
			try {
				result = fn.Method.Invoke (fn.Target, BindingFlags.DoNotWrapExceptions, null, raw, null);
				if (ret == 'L' || ret == '[')
					result = Resolve ((IntPtr) result);
			} finally {
				lock (gate)
					while (Locals.Count > mark) {
						refs.Remove (Locals [^1]);
						Locals.RemoveAt (Locals.Count - 1);
					}
			}
			return ret == 'L' || ret == '[' ? NewLocal (result) : result;
		}

		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, parms);
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (bool) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, p, parms.Length); }
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, parms);
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (int) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, p, parms.Length); }
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (long) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, parms);
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (long) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, p, parms.Length); }
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, parms);
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (IntPtr) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, p, parms.Length); }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, parms);
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) Call (CallKind.Virtual, jobject, IntPtr.Zero, jmethod, p, parms.Length); }

		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, parms);
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (bool) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, p, parms.Length); }
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, parms);
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (int) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, p, parms.Length); }
		public static unsafe long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (long) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, parms);
		public static unsafe long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (long) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, p, parms.Length); }
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, parms);
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (IntPtr) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, p, parms.Length); }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (CallKind.Nonvirtual, jobject, jclass, jmethod, parms);
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) Call (CallKind.Nonvirtual, jobject, jclass, jmethod, p, parms.Length); }

		public static unsafe int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (int) Call (CallKind.Static, IntPtr.Zero, jclass, jmethod, p, parms.Length); }
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) Call (CallKind.Static, IntPtr.Zero, jclass, jmethod, parms);
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms) { fixed (JValue* p = parms) return (IntPtr) Call (CallKind.Static, IntPtr.Zero, jclass, jmethod, p, parms.Length); }

		// construction is split: Start allocates, the peer takes the handle, Finish runs <init>
		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => AllocObject (jclass);
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) => AllocObject (jclass);
		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => NewLocal (new JavaInstance (ClassOf (type)));
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters) => NewLocal (new JavaInstance (ClassOf (type)));

		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) => CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);

		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			var c = ((JavaInstance) Resolve (instance)).Class.Handle;
			CallNonvirtualVoidMethod (instance, c, GetMethodID (c, "<init>", jniCtorSignature), constructorParameters);
		}

		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters) {
				var c = ((JavaInstance) Resolve (instance)).Class.Handle;
				Call (CallKind.Nonvirtual, instance, c, GetMethodID (c, "<init>", jniCtorSignature), p, constructorParameters.Length);
			}
		}
	}
}
