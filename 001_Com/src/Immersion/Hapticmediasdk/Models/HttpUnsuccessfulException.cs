/*
 * Wraps a Java exception class. An instance is built from an int and a string, and an int can be
 * read back through HttpStatusCode. As in the other wrappers, the Java class is found through
 * class_ref, and each field or method ID is cached in a static IntPtr on first use. Four static
 * int fields can be read and set, and two static int methods can be called. HttpStatusCode is also
 * registered with a handler, so that Java calls can reach a .NET override of it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Immersion.Hapticmediasdk.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HttpUnsuccessfulException']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/models/HttpUnsuccessfulException", DoNotGenerateAcw=true)]
	public class HttpUnsuccessfulException : global::Java.Lang.Exception {
		/// <summary>
		/// Cached field ID, looked up on the first get or set of the property below.
		/// </summary>
		static IntPtr b04270427Ч0427ЧЧ_jfieldId;

		[Register ("b04270427Ч0427ЧЧ")]
		public static int B04270427Ч0427ЧЧ {
			get {
				// "I" marks a Java int field. The getter and the setter each check for zero, so
				// either can run first.
				if (b04270427Ч0427ЧЧ_jfieldId == IntPtr.Zero)
					b04270427Ч0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04270427Ч0427ЧЧ", "I");
				return JNIEnv.GetStaticIntField (class_ref, b04270427Ч0427ЧЧ_jfieldId);
			}
			set {
				if (b04270427Ч0427ЧЧ_jfieldId == IntPtr.Zero)
					b04270427Ч0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04270427Ч0427ЧЧ", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b04270427Ч0427ЧЧ_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr b0427ЧЧ0427ЧЧ_jfieldId;

		[Register ("b0427ЧЧ0427ЧЧ")]
		public static int B0427ЧЧ0427ЧЧ {
			get {
				if (b0427ЧЧ0427ЧЧ_jfieldId == IntPtr.Zero)
					b0427ЧЧ0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0427ЧЧ0427ЧЧ", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0427ЧЧ0427ЧЧ_jfieldId);
			}
			set {
				if (b0427ЧЧ0427ЧЧ_jfieldId == IntPtr.Zero)
					b0427ЧЧ0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0427ЧЧ0427ЧЧ", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0427ЧЧ0427ЧЧ_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr bЧ0427Ч0427ЧЧ_jfieldId;

		[Register ("bЧ0427Ч0427ЧЧ")]
		public static int BЧ0427Ч0427ЧЧ {
			get {
				if (bЧ0427Ч0427ЧЧ_jfieldId == IntPtr.Zero)
					bЧ0427Ч0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЧ0427Ч0427ЧЧ", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЧ0427Ч0427ЧЧ_jfieldId);
			}
			set {
				if (bЧ0427Ч0427ЧЧ_jfieldId == IntPtr.Zero)
					bЧ0427Ч0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЧ0427Ч0427ЧЧ", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЧ0427Ч0427ЧЧ_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr bЧЧЧ0427ЧЧ_jfieldId;

		[Register ("bЧЧЧ0427ЧЧ")]
		public static int BЧЧЧ0427ЧЧ {
			get {
				if (bЧЧЧ0427ЧЧ_jfieldId == IntPtr.Zero)
					bЧЧЧ0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЧЧЧ0427ЧЧ", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЧЧЧ0427ЧЧ_jfieldId);
			}
			set {
				if (bЧЧЧ0427ЧЧ_jfieldId == IntPtr.Zero)
					bЧЧЧ0427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЧЧЧ0427ЧЧ", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЧЧЧ0427ЧЧ_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Class handle shared by every member here, filled in by the first FindClass call.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/models/HttpUnsuccessfulException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpUnsuccessfulException); }
		}

		/// <summary>
		/// Wraps an existing Java exception object according to the ownership given in transfer.
		/// </summary>
		protected HttpUnsuccessfulException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_ILjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HttpUnsuccessfulException']/constructor[@name='HttpUnsuccessfulException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe HttpUnsuccessfulException (int p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object is already bound, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// The string is converted before the type check, so both creation paths can use it.
			// The finally block deletes it afterward.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Arguments are placed in (int, String) order to match the signature
				// (ILjava/lang/String;)V.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// For a .NET subclass, the Java instance is created by GetType() so its Java type
				// matches the subclass.
				if (GetType () != typeof (HttpUnsuccessfulException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(ILjava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(ILjava/lang/String;)V", __args);
					return;
				}

				// The constructor ID is looked up once and reused for later instances of this
				// exact type.
				if (id_ctor_ILjava_lang_String_ == IntPtr.Zero)
					id_ctor_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILjava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILjava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback delegate that Java invokes for getHttpStatusCode. It is built once and then
		/// reused.
		/// </summary>
		static Delegate cb_getHttpStatusCode;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the Register attribute on HttpStatusCode, which is how the
		/// runtime finds the callback for a .NET override.
		/// </summary>
		static Delegate GetGetHttpStatusCodeHandler ()
		{
			if (cb_getHttpStatusCode == null)
				cb_getHttpStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHttpStatusCode);
			return cb_getHttpStatusCode;
		}

		/// <summary>
		/// Entry point from Java. It looks up the .NET wrapper without taking ownership
		/// (DoNotTransfer) and returns its HttpStatusCode, so any .NET override runs.
		/// </summary>
		static int n_GetHttpStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Models.HttpUnsuccessfulException __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HttpUnsuccessfulException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HttpStatusCode;
		}
#pragma warning restore 0169

		static IntPtr id_getHttpStatusCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HttpUnsuccessfulException']/method[@name='getHttpStatusCode' and count(parameter)=0]"
		public virtual int HttpStatusCode {
			[Register ("getHttpStatusCode", "()I", "GetGetHttpStatusCodeHandler")]
			get {
				if (id_getHttpStatusCode == IntPtr.Zero)
					id_getHttpStatusCode = JNIEnv.GetMethodID (class_ref, "getHttpStatusCode", "()I");
				try {
					// For this exact type, a normal virtual call is made. For a .NET subclass, a
					// nonvirtual call to this class's Java method is used, so an override that
					// calls the base getter does not dispatch back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getHttpStatusCode);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHttpStatusCode", "()I"));
				} finally {
				}
			}
		}

		static IntPtr id_b0427Ч04270427ЧЧ;
		[Register ("b0427Ч04270427ЧЧ", "()I", "")]
		public static int B0427Ч04270427ЧЧ ()
		{
			if (id_b0427Ч04270427ЧЧ == IntPtr.Zero)
				id_b0427Ч04270427ЧЧ = JNIEnv.GetStaticMethodID (class_ref, "b0427Ч04270427ЧЧ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0427Ч04270427ЧЧ);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID, filled on the first call.
		/// </summary>
		static IntPtr id_bЧЧ04270427ЧЧ;
		[Register ("bЧЧ04270427ЧЧ", "()I", "")]
		public static int BЧЧ04270427ЧЧ ()
		{
			if (id_bЧЧ04270427ЧЧ == IntPtr.Zero)
				id_bЧЧ04270427ЧЧ = JNIEnv.GetStaticMethodID (class_ref, "bЧЧ04270427ЧЧ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bЧЧ04270427ЧЧ);
			} finally {
			}
		}

	}
}
