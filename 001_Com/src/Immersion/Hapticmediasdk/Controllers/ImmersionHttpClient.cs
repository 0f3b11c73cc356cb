/*
 * Exposes a Java class to managed code through JNI. Each property or method looks up a Java field
 * or method ID on first use and caches it. It then turns managed arguments into JNI handles, calls
 * into Java, and wraps the returned reference in a managed object. Four static int properties read
 * and write Java static fields, two static methods return ints, and the static HttpClient getter
 * returns an instance. For Params and the four Execute methods, a cached delegate and an n_
 * callback let Java reach a managed override when the object is a managed subclass. Every lookup
 * goes through class_ref.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using System.Collections;


namespace Com.Immersion.Hapticmediasdk.Controllers
{
	/// <summary>
	/// DoNotGenerateAcw = true means no Java callable wrapper is generated for this type; the
	/// attribute only maps it onto the existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/controllers/ImmersionHttpClient", DoNotGenerateAcw = true)]
	public class ImmersionHttpClient : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached JNI field ID, where IntPtr.Zero means not yet resolved. The first get or set
		/// looks it up on class_ref with the signature "I", a Java int.
		/// </summary>
		static IntPtr b044604460446ц04460446_jfieldId;

		[global::Android.Runtime.Register ("b044604460446ц04460446")]
		public static int B044604460446ц04460446 {
			get {
				if (b044604460446ц04460446_jfieldId == IntPtr.Zero)
					b044604460446ц04460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044604460446ц04460446", "I");
				// The value is read from Java on every access and never kept on the managed side,
				// so a change made by Java code shows up at once.
				return JNIEnv.GetStaticIntField (class_ref, b044604460446ц04460446_jfieldId);
			}
			set {
				if (b044604460446ц04460446_jfieldId == IntPtr.Zero)
					b044604460446ц04460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044604460446ц04460446", "I");
				try {
					// Writes straight into the Java static field, so Java code that reads it
					// afterwards sees the new value.
					JNIEnv.SetStaticField (class_ref, b044604460446ц04460446_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field-ID cache for a second Java static int, resolved lazily in the same way as the
		/// first.
		/// </summary>
		static IntPtr b0446ц0446ц04460446_jfieldId;

		[global::Android.Runtime.Register ("b0446ц0446ц04460446")]
		public static int B0446ц0446ц04460446 {
			get {
				if (b0446ц0446ц04460446_jfieldId == IntPtr.Zero)
					b0446ц0446ц04460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446ц04460446", "I");
				// Each read goes to Java; there is no managed copy to go stale.
				return JNIEnv.GetStaticIntField (class_ref, b0446ц0446ц04460446_jfieldId);
			}
			set {
				if (b0446ц0446ц04460446_jfieldId == IntPtr.Zero)
					b0446ц0446ц04460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446ц04460446", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0446ц0446ц04460446_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field-ID cache for a third Java static int, resolved on first get or set.
		/// </summary>
		static IntPtr bц04460446ц04460446_jfieldId;

		[global::Android.Runtime.Register ("bц04460446ц04460446")]
		public static int Bц04460446ц04460446 {
			get {
				if (bц04460446ц04460446_jfieldId == IntPtr.Zero)
					bц04460446ц04460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц04460446ц04460446", "I");
				return JNIEnv.GetStaticIntField (class_ref, bц04460446ц04460446_jfieldId);
			}
			set {
				if (bц04460446ц04460446_jfieldId == IntPtr.Zero)
					bц04460446ц04460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц04460446ц04460446", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bц04460446ц04460446_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field-ID cache for a fourth Java static int, resolved on first get or set.
		/// </summary>
		static IntPtr bццц044604460446_jfieldId;

		[global::Android.Runtime.Register ("bццц044604460446")]
		public static int Bццц044604460446 {
			get {
				if (bццц044604460446_jfieldId == IntPtr.Zero)
					bццц044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bццц044604460446", "I");
				return JNIEnv.GetStaticIntField (class_ref, bццц044604460446_jfieldId);
			}
			set {
				if (bццц044604460446_jfieldId == IntPtr.Zero)
					bццц044604460446_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bццц044604460446", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bццц044604460446_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the class reference that FindClass stores here. It stays zero until class_ref is
		/// first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by its JNI name on the first call and saves it in
				// java_class_handle, so later calls reuse that reference. Every field and method
				// lookup in this type depends on it.
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/controllers/ImmersionHttpClient", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base class which Java class this binding stands for. The nonvirtual calls
		/// below also use it as the class whose implementation runs.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Comparing GetType() with this type separates direct instances from managed subclasses in
		/// every instance call below.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ImmersionHttpClient); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the new
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ImmersionHttpClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached static method ID for getHttpClient, looked up on first access.
		/// </summary>
		static IntPtr id_getHttpClient;
		public static global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient HttpClient {
			[global::Android.Runtime.Register ("getHttpClient", "()Lcom/immersion/hapticmediasdk/controllers/ImmersionHttpClient;", "GetGetHttpClientHandler")]
			get {
				if (id_getHttpClient == IntPtr.Zero)
					id_getHttpClient = JNIEnv.GetStaticMethodID (class_ref, "getHttpClient", "()Lcom/immersion/hapticmediasdk/controllers/ImmersionHttpClient;");
				try {
					// getHttpClient is static, so it is invoked on class_ref with no instance.
					// TransferLocalRef hands the returned local reference to the wrapper rather
					// than leaving it to be freed here.
					return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient> (JNIEnv.CallStaticObjectMethod (class_ref, id_getHttpClient), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the connector named in the Register attribute on Params. It is built
		/// once and reused for every call from Java.
		/// </summary>
		static Delegate cb_getParams;
		static Delegate GetGetParamsHandler ()
		{
			if (cb_getParams == null)
				cb_getParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParams);
			return cb_getParams;
		}

		/// <summary>
		/// Runs when Java calls getParams on a managed subclass. It finds the managed wrapper for
		/// native__this with DoNotTransfer, because the reference still belongs to the Java caller.
		/// It then reads Params, which may be overridden, and returns a fresh local handle for
		/// Java.
		/// </summary>
		static IntPtr n_GetParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Params);
		}

		static IntPtr id_getParams;
		public virtual global::Org.Apache.Http.Params.IHttpParams Params {
			[global::Android.Runtime.Register ("getParams", "()Lorg/apache/http/params/HttpParams;", "GetGetParamsHandler")]
			get {
				if (id_getParams == IntPtr.Zero)
					id_getParams = JNIEnv.GetMethodID (class_ref, "getParams", "()Lorg/apache/http/params/HttpParams;");
				try {
					// A direct instance uses an ordinary virtual call. For a subclass, a virtual
					// call would land on the subclass's Java side and route back into the managed
					// override. The nonvirtual call on ThresholdClass runs this class's own Java
					// getParams, so an override can call base.Params without looping. The method
					// ID on that path is looked up on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Params.IHttpParams> (JNIEnv.CallObjectMethod (Handle, id_getParams), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Params.IHttpParams> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParams", "()Lorg/apache/http/params/HttpParams;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_b0446цц044604460446;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='ImmersionHttpClient']"
		[global::Android.Runtime.Register ("b0446цц044604460446", "()I", "")]
		public unsafe static int B0446цц044604460446 ()
		{
			// Cached static method ID, resolved on first call with signature "()I", no arguments
			// and a Java int result.
			if (id_b0446цц044604460446 == IntPtr.Zero)
				id_b0446цц044604460446 = JNIEnv.GetStaticMethodID (class_ref, "b0446цц044604460446", "()I");
			try {
				// Returns the Java int unchanged. The empty connector in the Register attribute
				// means Java has no route back into managed code for this method.
				return JNIEnv.CallStaticIntMethod (class_ref, id_b0446цц044604460446);
			} finally {
			}
		}

		static IntPtr id_bцц0446ц04460446;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='ImmersionHttpClient']"
		[global::Android.Runtime.Register ("bцц0446ц04460446", "()I", "")]
		public unsafe static int Bцц0446ц04460446 ()
		{
			// Second static int method, resolved and cached the same way.
			if (id_bцц0446ц04460446 == IntPtr.Zero)
				id_bцц0446ц04460446 = JNIEnv.GetStaticMethodID (class_ref, "bцц0446ц04460446", "()I");
			try {
				return JNIEnv.CallStaticIntMethod (class_ref, id_bцц0446ц04460446);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the executeDelete connector, built on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_executeDelete_Ljava_lang_String_Ljava_util_Map_I;
		static Delegate GetExecuteDelete_Ljava_lang_String_Ljava_util_Map_IHandler ()
		{
			if (cb_executeDelete_Ljava_lang_String_Ljava_util_Map_I == null)
				cb_executeDelete_Ljava_lang_String_Ljava_util_Map_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ExecuteDelete_Ljava_lang_String_Ljava_util_Map_I);
			return cb_executeDelete_Ljava_lang_String_Ljava_util_Map_I;
		}

		/// <summary>
		/// Java-to-managed entry point for executeDelete on a managed subclass. None of the
		/// incoming handles are taken over, since Java still owns them.
		/// </summary>
		static IntPtr n_ExecuteDelete_Ljava_lang_String_Ljava_util_Map_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java map is wrapped as an IDictionary so the managed override receives ordinary
			// .NET types.
			IDictionary p1 = JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local handle.
			return JNIEnv.ToLocalJniHandle (__this.ExecuteDelete (p0, p1, p2));
		}

		static IntPtr id_executeDelete_Ljava_lang_String_Ljava_util_Map_I;
		[global::Android.Runtime.Register ("executeDelete", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;", "GetExecuteDelete_Ljava_lang_String_Ljava_util_Map_IHandler")]
		public virtual unsafe global::Org.Apache.Http.IHttpResponse ExecuteDelete (string p0, IDictionary p1, int p2)
		{
			if (id_executeDelete_Ljava_lang_String_Ljava_util_Map_I == IntPtr.Zero)
				id_executeDelete_Ljava_lang_String_Ljava_util_Map_I = JNIEnv.GetMethodID (class_ref, "executeDelete", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;");
			// Both reference arguments become JNI local references before the try, so the finally
			// can always release them, whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
			try {
				// JNI takes the arguments as a JValue array in signature order: String, Map, int.
				// stackalloc keeps it on the stack only for the length of this call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				global::Org.Apache.Http.IHttpResponse __ret;
				// Same dispatch rule as Params: a virtual call for a direct instance, and a
				// nonvirtual call into this class's Java method for a subclass.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallObjectMethod (Handle, id_executeDelete_Ljava_lang_String_Ljava_util_Map_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executeDelete", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releasing the local references stops repeated calls from filling the JNI local
				// reference table. The response was already wrapped with TransferLocalRef, so it
				// does not depend on them.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the executeGet connector.
		/// </summary>
		static Delegate cb_executeGet_Ljava_lang_String_Ljava_util_Map_I;
		static Delegate GetExecuteGet_Ljava_lang_String_Ljava_util_Map_IHandler ()
		{
			if (cb_executeGet_Ljava_lang_String_Ljava_util_Map_I == null)
				cb_executeGet_Ljava_lang_String_Ljava_util_Map_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ExecuteGet_Ljava_lang_String_Ljava_util_Map_I);
			return cb_executeGet_Ljava_lang_String_Ljava_util_Map_I;
		}

		/// <summary>
		/// Java-to-managed entry point for executeGet. It converts handles without taking ownership
		/// and returns the override's result as a local handle.
		/// </summary>
		static IntPtr n_ExecuteGet_Ljava_lang_String_Ljava_util_Map_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IDictionary p1 = JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExecuteGet (p0, p1, p2));
		}

		static IntPtr id_executeGet_Ljava_lang_String_Ljava_util_Map_I;
		[global::Android.Runtime.Register ("executeGet", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;", "GetExecuteGet_Ljava_lang_String_Ljava_util_Map_IHandler")]
		public virtual unsafe global::Org.Apache.Http.IHttpResponse ExecuteGet (string p0, IDictionary p1, int p2)
		{
			if (id_executeGet_Ljava_lang_String_Ljava_util_Map_I == IntPtr.Zero)
				id_executeGet_Ljava_lang_String_Ljava_util_Map_I = JNIEnv.GetMethodID (class_ref, "executeGet", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;");
			// Arguments are marshalled exactly as in ExecuteDelete; only the Java method name
			// differs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				global::Org.Apache.Http.IHttpResponse __ret;
				// A subclass goes through the nonvirtual path so that base calls from an override
				// reach Java's executeGet instead of recursing.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallObjectMethod (Handle, id_executeGet_Ljava_lang_String_Ljava_util_Map_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executeGet", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees both argument references on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the executePost connector.
		/// </summary>
		static Delegate cb_executePost_Ljava_lang_String_Ljava_util_Map_I;
		static Delegate GetExecutePost_Ljava_lang_String_Ljava_util_Map_IHandler ()
		{
			if (cb_executePost_Ljava_lang_String_Ljava_util_Map_I == null)
				cb_executePost_Ljava_lang_String_Ljava_util_Map_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ExecutePost_Ljava_lang_String_Ljava_util_Map_I);
			return cb_executePost_Ljava_lang_String_Ljava_util_Map_I;
		}

		/// <summary>
		/// Java-to-managed entry point for executePost, built like the other callbacks.
		/// </summary>
		static IntPtr n_ExecutePost_Ljava_lang_String_Ljava_util_Map_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IDictionary p1 = JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExecutePost (p0, p1, p2));
		}

		static IntPtr id_executePost_Ljava_lang_String_Ljava_util_Map_I;
		[global::Android.Runtime.Register ("executePost", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;", "GetExecutePost_Ljava_lang_String_Ljava_util_Map_IHandler")]
		public virtual unsafe global::Org.Apache.Http.IHttpResponse ExecutePost (string p0, IDictionary p1, int p2)
		{
			if (id_executePost_Ljava_lang_String_Ljava_util_Map_I == IntPtr.Zero)
				id_executePost_Ljava_lang_String_Ljava_util_Map_I = JNIEnv.GetMethodID (class_ref, "executePost", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;");
			// Same three-argument marshalling as ExecuteDelete and ExecuteGet.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JavaDictionary.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				global::Org.Apache.Http.IHttpResponse __ret;
				// Virtual call for a direct instance, nonvirtual call on ThresholdClass for a
				// subclass.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallObjectMethod (Handle, id_executePost_Ljava_lang_String_Ljava_util_Map_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executePost", "(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Both local references are released here even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the four-argument executePostWithBody connector; its Func type
		/// carries one more IntPtr than the three-argument callbacks.
		/// </summary>
		static Delegate cb_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I;
		static Delegate GetExecutePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_IHandler ()
		{
			if (cb_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I == null)
				cb_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ExecutePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I);
			return cb_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I;
		}

		/// <summary>
		/// Java-to-managed entry point taking two strings, a map and an int. None of the handles
		/// are taken over.
		/// </summary>
		static IntPtr n_ExecutePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.ImmersionHttpClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IDictionary p2 = JavaDictionary.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			// The override's response goes back to Java as a new local handle.
			return JNIEnv.ToLocalJniHandle (__this.ExecutePostWithBody (p0, p1, p2, p3));
		}

		static IntPtr id_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I;
		[global::Android.Runtime.Register ("executePostWithBody", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;", "GetExecutePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_IHandler")]
		public virtual unsafe global::Org.Apache.Http.IHttpResponse ExecutePostWithBody (string p0, string p1, IDictionary p2, int p3)
		{
			if (id_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I == IntPtr.Zero)
				id_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I = JNIEnv.GetMethodID (class_ref, "executePostWithBody", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;");
			// Three local references are created here, two strings and a map, and all are freed in
			// the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JavaDictionary.ToLocalJniHandle (p2);
			try {
				// Four slots in signature order: String, String, Map, int. A mismatch with the JNI
				// signature would pass the wrong values to Java.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				global::Org.Apache.Http.IHttpResponse __ret;
				// Dispatch follows the same direct-instance and subclass rule as the other
				// instance methods.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallObjectMethod (Handle, id_executePostWithBody_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "executePostWithBody", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Each of the three argument references is deleted, so none outlive the call.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}
}
