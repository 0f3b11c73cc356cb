/*
 * Wraps a Java class through JNI so .NET code can use it: it can read and write four static int
 * fields, call four static int methods, create an instance with a no-argument constructor, and
 * call a static factory method. Every member finds the Java class through class_ref. Each member
 * stores its JNI field or method ID in a static IntPtr the first time it runs, so later calls skip
 * the lookup. The factory passes a string and a FileManager to Java and returns the Java result
 * wrapped as an IHapticFileReader.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Immersion.Hapticmediasdk.Controllers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='FileReaderFactory']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/controllers/FileReaderFactory", DoNotGenerateAcw=true)]
	public class FileReaderFactory : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the property below. It stays zero until the first get or set
		/// looks it up, then it is reused.
		/// </summary>
		static IntPtr b044604460446ц0446ц_jfieldId;

		[Register ("b044604460446ц0446ц")]
		public static int B044604460446ц0446ц {
			get {
				// The lookup runs only once. "I" is the JNI type signature for a Java int field.
				if (b044604460446ц0446ц_jfieldId == IntPtr.Zero)
					b044604460446ц0446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044604460446ц0446ц", "I");
				return JNIEnv.GetStaticIntField (class_ref, b044604460446ц0446ц_jfieldId);
			}
			set {
				// The setter repeats the zero check, so it works even if the getter has never run.
				if (b044604460446ц0446ц_jfieldId == IntPtr.Zero)
					b044604460446ц0446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b044604460446ц0446ц", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b044604460446ц0446ц_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled in the same lazy way as the one above.
		/// </summary>
		static IntPtr b0446ц044604460446ц_jfieldId;

		[Register ("b0446ц044604460446ц")]
		public static int B0446ц044604460446ц {
			get {
				if (b0446ц044604460446ц_jfieldId == IntPtr.Zero)
					b0446ц044604460446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц044604460446ц", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0446ц044604460446ц_jfieldId);
			}
			set {
				if (b0446ц044604460446ц_jfieldId == IntPtr.Zero)
					b0446ц044604460446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц044604460446ц", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0446ц044604460446ц_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr b0446ц0446ц0446ц_jfieldId;

		[Register ("b0446ц0446ц0446ц")]
		public static int B0446ц0446ц0446ц {
			get {
				if (b0446ц0446ц0446ц_jfieldId == IntPtr.Zero)
					b0446ц0446ц0446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446ц0446ц", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0446ц0446ц0446ц_jfieldId);
			}
			set {
				if (b0446ц0446ц0446ц_jfieldId == IntPtr.Zero)
					b0446ц0446ц0446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0446ц0446ц0446ц", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0446ц0446ц0446ц_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID, filled lazily on the first get or set.
		/// </summary>
		static IntPtr bц0446ц04460446ц_jfieldId;

		[Register ("bц0446ц04460446ц")]
		public static int Bц0446ц04460446ц {
			get {
				if (bц0446ц04460446ц_jfieldId == IntPtr.Zero)
					bц0446ц04460446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц0446ц04460446ц", "I");
				return JNIEnv.GetStaticIntField (class_ref, bц0446ц04460446ц_jfieldId);
			}
			set {
				if (bц0446ц04460446ц_jfieldId == IntPtr.Zero)
					bц0446ц04460446ц_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bц0446ц04460446ц", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bц0446ц04460446ц_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Receives the class handle from FindClass. Every member of this wrapper shares it through
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// java_class_handle is passed by ref so the class lookup result can be kept
				// between calls.
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/controllers/FileReaderFactory", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides tell the Java.Lang.Object base which Java class and which .NET type
		/// this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FileReaderFactory); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped. The transfer value tells the base how to
		/// treat the reference it is given.
		/// </summary>
		protected FileReaderFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='FileReaderFactory']/constructor[@name='FileReaderFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public FileReaderFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass needs a Java instance of its own type, so creation goes by
				// GetType() instead of this class's cached constructor ID.
				if (GetType () != typeof (FileReaderFactory)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For this exact type, the <init> method ID with signature ()V is looked up once
				// and reused on later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef gives the new local reference to this wrapper, which then owns
				// it.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID, filled on the first call.
		/// </summary>
		static IntPtr id_b0446цц04460446ц;
		[Register ("b0446цц04460446ц", "()I", "")]
		public static int B0446цц04460446ц ()
		{
			if (id_b0446цц04460446ц == IntPtr.Zero)
				id_b0446цц04460446ц = JNIEnv.GetStaticMethodID (class_ref, "b0446цц04460446ц", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0446цц04460446ц);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID, filled on the first call.
		/// </summary>
		static IntPtr id_bц0446044604460446ц;
		[Register ("bц0446044604460446ц", "()I", "")]
		public static int Bц0446044604460446ц ()
		{
			if (id_bц0446044604460446ц == IntPtr.Zero)
				id_bц0446044604460446ц = JNIEnv.GetStaticMethodID (class_ref, "bц0446044604460446ц", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bц0446044604460446ц);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID, filled on the first call.
		/// </summary>
		static IntPtr id_bц04460446ц0446ц;
		[Register ("bц04460446ц0446ц", "()I", "")]
		public static int Bц04460446ц0446ц ()
		{
			if (id_bц04460446ц0446ц == IntPtr.Zero)
				id_bц04460446ц0446ц = JNIEnv.GetStaticMethodID (class_ref, "bц04460446ц0446ц", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bц04460446ц0446ц);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID, filled on the first call.
		/// </summary>
		static IntPtr id_bццц04460446ц;
		[Register ("bццц04460446ц", "()I", "")]
		public static int Bццц04460446ц ()
		{
			if (id_bццц04460446ц == IntPtr.Zero)
				id_bццц04460446ц = JNIEnv.GetStaticMethodID (class_ref, "bццц04460446ц", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bццц04460446ц);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the static factory method. The field name follows its parameter types.
		/// </summary>
		static IntPtr id_getHapticFileReaderInstance_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='FileReaderFactory']/method[@name='getHapticFileReaderInstance' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.immersion.hapticmediasdk.utils.FileManager']]"
		[Register ("getHapticFileReaderInstance", "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;)Lcom/immersion/hapticmediasdk/controllers/IHapticFileReader;", "")]
		public static unsafe global::Com.Immersion.Hapticmediasdk.Controllers.IHapticFileReader GetHapticFileReaderInstance (string p0, global::Com.Immersion.Hapticmediasdk.Utils.FileManager p1)
		{
			if (id_getHapticFileReaderInstance_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_ == IntPtr.Zero)
				id_getHapticFileReaderInstance_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_ = JNIEnv.GetStaticMethodID (class_ref, "getHapticFileReaderInstance", "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;)Lcom/immersion/hapticmediasdk/controllers/IHapticFileReader;");
			// The .NET string is copied into a Java string local reference that only this method
			// holds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two JValue slots on the stack carry the arguments in Java parameter order: first
				// the string, then the FileManager.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// The returned local reference is wrapped as an IHapticFileReader with
				// TransferLocalRef, so the wrapper takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.IHapticFileReader> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHapticFileReaderInstance_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even when the Java call throws, so the string's local reference is
				// always released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
