/*
 * Wraps a Java exception class whose only public constructor here takes a single string. It finds
 * the Java class through class_ref and caches four static int field IDs and the constructor ID in
 * static IntPtrs on first use. Its four static int properties read and write those Java fields
 * directly through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Immersion.Hapticmediasdk.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='NotEnoughHapticBytesAvailableException']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/models/NotEnoughHapticBytesAvailableException", DoNotGenerateAcw=true)]
	public class NotEnoughHapticBytesAvailableException : global::Java.Lang.Exception {
		/// <summary>
		/// Cached field ID, zero until the first get or set of the property below looks it up.
		/// </summary>
		static IntPtr b04210421С0421С0421_jfieldId;

		[Register ("b04210421С0421С0421")]
		public static int B04210421С0421С0421 {
			get {
				// "I" is the JNI signature for an int field. The setter repeats this check so it
				// does not depend on the getter having run.
				if (b04210421С0421С0421_jfieldId == IntPtr.Zero)
					b04210421С0421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С0421С0421", "I");
				return JNIEnv.GetStaticIntField (class_ref, b04210421С0421С0421_jfieldId);
			}
			set {
				if (b04210421С0421С0421_jfieldId == IntPtr.Zero)
					b04210421С0421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С0421С0421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b04210421С0421С0421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr b0421С04210421С0421_jfieldId;

		[Register ("b0421С04210421С0421")]
		public static int B0421С04210421С0421 {
			get {
				if (b0421С04210421С0421_jfieldId == IntPtr.Zero)
					b0421С04210421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421С04210421С0421", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0421С04210421С0421_jfieldId);
			}
			set {
				if (b0421С04210421С0421_jfieldId == IntPtr.Zero)
					b0421С04210421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421С04210421С0421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0421С04210421С0421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr bС0421С0421С0421_jfieldId;

		[Register ("bС0421С0421С0421")]
		public static int BС0421С0421С0421 {
			get {
				if (bС0421С0421С0421_jfieldId == IntPtr.Zero)
					bС0421С0421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421С0421С0421", "I");
				return JNIEnv.GetStaticIntField (class_ref, bС0421С0421С0421_jfieldId);
			}
			set {
				if (bС0421С0421С0421_jfieldId == IntPtr.Zero)
					bС0421С0421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421С0421С0421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bС0421С0421С0421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr bСС04210421С0421_jfieldId;

		[Register ("bСС04210421С0421")]
		public static int BСС04210421С0421 {
			get {
				if (bСС04210421С0421_jfieldId == IntPtr.Zero)
					bСС04210421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bСС04210421С0421", "I");
				return JNIEnv.GetStaticIntField (class_ref, bСС04210421С0421_jfieldId);
			}
			set {
				if (bСС04210421С0421_jfieldId == IntPtr.Zero)
					bСС04210421С0421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bСС04210421С0421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bСС04210421С0421_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Class handle shared by every member of this wrapper, filled in by the first FindClass
		/// call.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/models/NotEnoughHapticBytesAvailableException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotEnoughHapticBytesAvailableException); }
		}

		/// <summary>
		/// Wraps an existing Java exception object according to the ownership given in transfer.
		/// </summary>
		protected NotEnoughHapticBytesAvailableException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='NotEnoughHapticBytesAvailableException']/constructor[@name='NotEnoughHapticBytesAvailableException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NotEnoughHapticBytesAvailableException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference, held only until the finally block
			// below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A .NET subclass gets a Java instance created by its own runtime type instead of
				// by this class's cached constructor ID.
				if (GetType () != typeof (NotEnoughHapticBytesAvailableException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				// The (Ljava/lang/String;)V constructor ID is looked up once and reused for later
				// instances.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// The Java string is released whichever path ran, including when construction
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
