/*
 * Wraps a Java object from the library so that C# code can create it, read and set its block size,
 * fetch file information, buffers and a header, and close it, with every call passed through JNI
 * to the Java side. Each instance method looks up its Java method ID once, caches it in a static
 * field, and then picks a virtual or a nonvirtual call depending on whether the managed object is
 * exactly this type or a subclass. For each instance method, a lazily built delegate and an n_
 * callback carry calls from Java back into a managed override. The static members with odd names
 * read or write static int fields, or call static int methods, on the same Java class through
 * cached field and method IDs.
 */
using System;

using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Controllers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/controllers/MemoryMappedFileReader", DoNotGenerateAcw=true)]
	public class MemoryMappedFileReader : global::Java.Lang.Object, global::Com.Immersion.Hapticmediasdk.Controllers.IHapticFileReader {
		/// <summary>
		/// Global reference to the Java class, filled on first use of class_ref and reused after
		/// that. The Java class itself comes from the library, so no Java wrapper class is
		/// generated for this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every JNI lookup in this class resolves field and method IDs against this class
		/// reference, so it must be available before any ID is fetched.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/controllers/MemoryMappedFileReader", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells each method when the Java implementation has to
		/// be called nonvirtually on this class rather than through normal dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass has a different runtime type from this one, and each method compares
		/// against this value to detect that case.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MemoryMappedFileReader); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// states whether the wrapper takes over the passed JNI reference or leaves it with the
		/// caller.
		/// </summary>
		protected MemoryMappedFileReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Cached constructor method ID, resolved on the first direct construction of this exact
		/// type and reused by later ones.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/constructor[@name='MemoryMappedFileReader' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.immersion.hapticmediasdk.utils.FileManager']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;)V", "")]
		public unsafe MemoryMappedFileReader (string p0, global::Com.Immersion.Hapticmediasdk.Utils.FileManager p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already bound to this object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed string into a Java string local reference, which the finally block
			// releases once the constructor arguments have been used.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The two argument slots live on the stack and follow the order of the Java
				// constructor signature: the string first, then the FileManager.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// For a managed subclass, the Java instance is created from the subclass's own
				// registered Java type, using the signature string rather than the cached ID, so
				// that Java-side overrides can call back into the subclass.
				if (GetType () != typeof (MemoryMappedFileReader)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;)V", __args);
					return;
				}

				// The constructor ID is resolved only once and reused by every later direct
				// construction.
				if (id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;)V");
				// StartCreateInstance returns a local reference, and TransferLocalRef lets
				// SetHandle take it over, so the wrapper becomes the owner of the reference.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_, __args);
			} finally {
				// Runs whether construction succeeds or throws, so the Java string's local
				// reference is always freed.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Holds the delegate built by the handler method below, so that it is created at most once
		/// and then reused.
		/// </summary>
		static Delegate cb_getBlockSizeMS;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the BlockSizeMS getter names this method, and it hands out the
		/// cached delegate that routes Java calls to n_GetBlockSizeMS.
		/// </summary>
		static Delegate GetGetBlockSizeMSHandler ()
		{
			if (cb_getBlockSizeMS == null)
				cb_getBlockSizeMS = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlockSizeMS);
			return cb_getBlockSizeMS;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java object; DoNotTransfer leaves that
		/// reference owned by the caller, and the call is forwarded to the managed property,
		/// including any override.
		/// </summary>
		static int n_GetBlockSizeMS (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BlockSizeMS;
		}
#pragma warning restore 0169

		static Delegate cb_setBlockSizeMS_I;
#pragma warning disable 0169
		static Delegate GetSetBlockSizeMS_IHandler ()
		{
			if (cb_setBlockSizeMS_I == null)
				cb_setBlockSizeMS_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBlockSizeMS_I);
			return cb_setBlockSizeMS_I;
		}

		/// <summary>
		/// Setter counterpart of n_GetBlockSizeMS: it finds the managed object for the Java
		/// reference and assigns the Java-supplied int to the property.
		/// </summary>
		static void n_SetBlockSizeMS_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BlockSizeMS = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and the setter each keep their own cached method ID, because their Java
		/// signatures differ.
		/// </summary>
		static IntPtr id_getBlockSizeMS;
		static IntPtr id_setBlockSizeMS_I;
		public virtual unsafe int BlockSizeMS {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='getBlockSizeMS' and count(parameter)=0]"
			[Register ("getBlockSizeMS", "()I", "GetGetBlockSizeMSHandler")]
			get {
				// The method ID is resolved on first use and reused after that, so the lookup cost
				// is paid only once.
				if (id_getBlockSizeMS == IntPtr.Zero)
					id_getBlockSizeMS = JNIEnv.GetMethodID (class_ref, "getBlockSizeMS", "()I");
				try {

					// When the object is exactly this type, a normal virtual Java call is made.
					// For a subclass, the Java method on this class is called nonvirtually, so the
					// call reaches the library's own implementation instead of the subclass's Java
					// override, which would route back into managed code. That branch looks up its
					// method ID again on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getBlockSizeMS);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBlockSizeMS", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='setBlockSizeMS' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBlockSizeMS", "(I)V", "GetSetBlockSizeMS_IHandler")]
			set {
				if (id_setBlockSizeMS_I == IntPtr.Zero)
					id_setBlockSizeMS_I = JNIEnv.GetMethodID (class_ref, "setBlockSizeMS", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue wraps the int in the single argument slot that the "(I)V" signature
					// expects.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBlockSizeMS_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBlockSizeMS", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getHapticFileInformation;
#pragma warning disable 0169
		static Delegate GetGetHapticFileInformationHandler ()
		{
			if (cb_getHapticFileInformation == null)
				cb_getHapticFileInformation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHapticFileInformation);
			return cb_getHapticFileInformation;
		}

		/// <summary>
		/// Returns a Java object to Java code that calls a managed override of
		/// HapticFileInformation.
		/// </summary>
		static IntPtr n_GetHapticFileInformation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a JNI local reference that the Java caller can use.
			return JNIEnv.ToLocalJniHandle (__this.HapticFileInformation);
		}
#pragma warning restore 0169

		static IntPtr id_getHapticFileInformation;
		public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation HapticFileInformation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='getHapticFileInformation' and count(parameter)=0]"
			[Register ("getHapticFileInformation", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;", "GetGetHapticFileInformationHandler")]
			get {
				if (id_getHapticFileInformation == IntPtr.Zero)
					id_getHapticFileInformation = JNIEnv.GetMethodID (class_ref, "getHapticFileInformation", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;");
				try {

					// The Java call returns a local reference, and TransferLocalRef lets GetObject
					// take it over while it finds or creates the managed wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation> (JNIEnv.CallObjectMethod  (Handle, id_getHapticFileInformation), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHapticFileInformation", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads and writes a static int field of the Java class; there is no instance involved, so
		/// there is no virtual or nonvirtual choice to make.
		/// </summary>
		[Register("b044A044Aъъъъ")]
		public static int B044A044Aъъъъ {
			get {
				if (b044A044Aъъъъ_jfieldId == IntPtr.Zero) {
					// The field ID is stored in a static field that is declared further down, and
					// the getter and setter share it, so whichever runs first does the lookup.
					b044A044Aъъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b044A044Aъъъъ", "I");
				}
				return JNIEnv.GetStaticIntField(class_ref, b044A044Aъъъъ_jfieldId);
			}
			set {
				if (b044A044Aъъъъ_jfieldId == IntPtr.Zero) {
					b044A044Aъъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b044A044Aъъъъ", "I");
				}
				try {
					// Writes the value straight into the Java static field, so it is shared by
					// every user of the Java class.
					JNIEnv.SetStaticField(class_ref, b044A044Aъъъъ_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for the static method below, filled on its first call.
		/// </summary>
		static IntPtr id_b044Aъ044A044Aъъ;
		[Register("b044Aъ044A044Aъъ", "()I", "")]
		public static int B044Aъ044A044Aъъ()
		{
			if (id_b044Aъ044A044Aъъ == IntPtr.Zero) {
				id_b044Aъ044A044Aъъ = JNIEnv.GetStaticMethodID(class_ref, "b044Aъ044A044Aъъ", "()I");
			}
			try {
				// Static Java methods are called on the class reference, so neither an instance
				// nor a dispatch check is needed.
				return JNIEnv.CallStaticIntMethod(class_ref, id_b044Aъ044A044Aъъ);
			} finally {
			}
		}

		/// <summary>
		/// Field ID for the B044A044Aъъъъ property above; declaring it after the property has no
		/// effect in C#.
		/// </summary>
		static IntPtr b044A044Aъъъъ_jfieldId;
		[Register("bъ044A044Aъъъ")]
		public static int Bъ044A044Aъъъ {
			get {
				if (bъ044A044Aъъъ_jfieldId == IntPtr.Zero) {
					bъ044A044Aъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъ044A044Aъъъ", "I");
				}
				return JNIEnv.GetStaticIntField(class_ref, bъ044A044Aъъъ_jfieldId);
			}
			set {
				if (bъ044A044Aъъъ_jfieldId == IntPtr.Zero) {
					bъ044A044Aъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъ044A044Aъъъ", "I");
				}
				try {
					JNIEnv.SetStaticField(class_ref, bъ044A044Aъъъ_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_b044Aъ044Aъъъ;
		[Register("b044Aъ044Aъъъ", "()I", "")]
		public static int B044Aъ044Aъъъ()
		{
			if (id_b044Aъ044Aъъъ == IntPtr.Zero) {
				id_b044Aъ044Aъъъ = JNIEnv.GetStaticMethodID(class_ref, "b044Aъ044Aъъъ", "()I");
			}
			try {
				return JNIEnv.CallStaticIntMethod(class_ref, id_b044Aъ044Aъъъ);
			} finally {
			}
		}

		static IntPtr bъ044A044Aъъъ_jfieldId;
		[Register("bъ044Aъъъъ")]
		public static int Bъ044Aъъъъ {
			get {
				if (bъ044Aъъъъ_jfieldId == IntPtr.Zero) {
					bъ044Aъъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъ044Aъъъъ", "I");
				}
				return JNIEnv.GetStaticIntField(class_ref, bъ044Aъъъъ_jfieldId);
			}
			set {
				if (bъ044Aъъъъ_jfieldId == IntPtr.Zero) {
					bъ044Aъъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъ044Aъъъъ", "I");
				}
				try {
					JNIEnv.SetStaticField(class_ref, bъ044Aъъъъ_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr id_b044Aъъъъъ;
		[Register("b044Aъъъъъ", "()I", "")]
		public static int B044Aъъъъъ()
		{
			if (id_b044Aъъъъъ == IntPtr.Zero) {
				id_b044Aъъъъъ = JNIEnv.GetStaticMethodID(class_ref, "b044Aъъъъъ", "()I");
			}
			try {
				return JNIEnv.CallStaticIntMethod(class_ref, id_b044Aъъъъъ);
			} finally {
			}
		}

		static IntPtr bъ044Aъъъъ_jfieldId;
		[Register("bъъ044Aъъъ")]
		public static int Bъъ044Aъъъ {
			get {
				if (bъъ044Aъъъ_jfieldId == IntPtr.Zero) {
					bъъ044Aъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъъ044Aъъъ", "I");
				}
				return JNIEnv.GetStaticIntField(class_ref, bъъ044Aъъъ_jfieldId);
			}
			set {
				if (bъъ044Aъъъ_jfieldId == IntPtr.Zero) {
					bъъ044Aъъъ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bъъ044Aъъъ", "I");
				}
				try {
					JNIEnv.SetStaticField(class_ref, bъъ044Aъъъ_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr bъъ044Aъъъ_jfieldId;

		static Delegate cb_bufferAtPlaybackPosition_I;
#pragma warning disable 0169
		static Delegate GetBufferAtPlaybackPosition_IHandler ()
		{
			if (cb_bufferAtPlaybackPosition_I == null)
				cb_bufferAtPlaybackPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_BufferAtPlaybackPosition_I);
			return cb_bufferAtPlaybackPosition_I;
		}

		/// <summary>
		/// Carries a Java call with an int argument into a managed override of
		/// BufferAtPlaybackPosition and returns the bool result to Java as a JNI boolean.
		/// </summary>
		static bool n_BufferAtPlaybackPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferAtPlaybackPosition (p0);
		}
#pragma warning restore 0169

		static IntPtr id_bufferAtPlaybackPosition_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='bufferAtPlaybackPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("bufferAtPlaybackPosition", "(I)Z", "GetBufferAtPlaybackPosition_IHandler")]
		public virtual unsafe bool BufferAtPlaybackPosition (int p0)
		{
			if (id_bufferAtPlaybackPosition_I == IntPtr.Zero)
				id_bufferAtPlaybackPosition_I = JNIEnv.GetMethodID (class_ref, "bufferAtPlaybackPosition", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The int argument is passed through the one-slot buffer, and the Java boolean
				// result is returned unchanged in both dispatch branches.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_bufferAtPlaybackPosition_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bufferAtPlaybackPosition", "(I)Z"), __args);
			} finally {
			}
		}

		static IntPtr id_bъ044A044A044Aъъ;
		[Register("bъ044A044A044Aъъ", "()I", "")]
		public static int Bъ044A044A044Aъъ()
		{
			if (id_bъ044A044A044Aъъ == IntPtr.Zero) {
				id_bъ044A044A044Aъъ = JNIEnv.GetStaticMethodID(class_ref, "bъ044A044A044Aъъ", "()I");
			}
			try {
				return JNIEnv.CallStaticIntMethod(class_ref, id_bъ044A044A044Aъъ);
			} finally {
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets Java code that calls close on a subclass reach the managed Close override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				// Close has no arguments, so neither branch needs an argument buffer; the subclass
				// branch still calls the library's implementation directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		static Delegate cb_getBlockOffset_J;
#pragma warning disable 0169
		static Delegate GetGetBlockOffset_JHandler ()
		{
			if (cb_getBlockOffset_J == null)
				cb_getBlockOffset_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_GetBlockOffset_J);
			return cb_getBlockOffset_J;
		}

		/// <summary>
		/// Passes the 64-bit Java argument to the managed GetBlockOffset and returns the long
		/// result to Java.
		/// </summary>
		static long n_GetBlockOffset_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetBlockOffset (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getBlockOffset_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='getBlockOffset' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getBlockOffset", "(J)J", "GetGetBlockOffset_JHandler")]
		public virtual unsafe long GetBlockOffset (long p0)
		{
			if (id_getBlockOffset_J == IntPtr.Zero)
				id_getBlockOffset_J = JNIEnv.GetMethodID (class_ref, "getBlockOffset", "(J)J");
			try {
				JValue* __args = stackalloc JValue [1];
				// A Java long maps directly to a C# long, so the value is passed on with no
				// conversion.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getBlockOffset_J, __args);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBlockOffset", "(J)J"), __args);
			} finally {
			}
		}

		static Delegate cb_getBufferForPlaybackPosition_I;
#pragma warning disable 0169
		static Delegate GetGetBufferForPlaybackPosition_IHandler ()
		{
			if (cb_getBufferForPlaybackPosition_I == null)
				cb_getBufferForPlaybackPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetBufferForPlaybackPosition_I);
			return cb_getBufferForPlaybackPosition_I;
		}

		/// <summary>
		/// Forwards Java calls to a managed override of GetBufferForPlaybackPosition.
		/// </summary>
		static IntPtr n_GetBufferForPlaybackPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray creates a new Java byte array from the managed result, so Java gets its own
			// array and not a view of managed memory.
			return JNIEnv.NewArray (__this.GetBufferForPlaybackPosition (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getBufferForPlaybackPosition_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='getBufferForPlaybackPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getBufferForPlaybackPosition", "(I)[B", "GetGetBufferForPlaybackPosition_IHandler")]
		public virtual unsafe byte[] GetBufferForPlaybackPosition (int p0)
		{
			if (id_getBufferForPlaybackPosition_I == IntPtr.Zero)
				id_getBufferForPlaybackPosition_I = JNIEnv.GetMethodID (class_ref, "getBufferForPlaybackPosition", "(I)[B");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// GetArray copies the returned Java byte array into a new managed byte[] and,
				// because of TransferLocalRef, takes over the local reference it was given.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getBufferForPlaybackPosition_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBufferForPlaybackPosition", "(I)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getEncryptedHapticHeader;
#pragma warning disable 0169
		static Delegate GetGetEncryptedHapticHeaderHandler ()
		{
			if (cb_getEncryptedHapticHeader == null)
				cb_getEncryptedHapticHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncryptedHapticHeader);
			return cb_getEncryptedHapticHeader;
		}

		static IntPtr n_GetEncryptedHapticHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the playback buffer callback, it wraps the managed header bytes in a newly
			// created Java array for the Java caller.
			return JNIEnv.NewArray (__this.GetEncryptedHapticHeader ());
		}
#pragma warning restore 0169

		static IntPtr id_getEncryptedHapticHeader;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='getEncryptedHapticHeader' and count(parameter)=0]"
		[Register ("getEncryptedHapticHeader", "()[B", "GetGetEncryptedHapticHeaderHandler")]
		public virtual byte[] GetEncryptedHapticHeader ()
		{
			if (id_getEncryptedHapticHeader == IntPtr.Zero)
				id_getEncryptedHapticHeader = JNIEnv.GetMethodID (class_ref, "getEncryptedHapticHeader", "()[B");
			try {

				// Returns a managed copy of the Java array, so changes to the returned byte[] do
				// not reach the Java side.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getEncryptedHapticHeader), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEncryptedHapticHeader", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getHapticBlockIndex_J;
#pragma warning disable 0169
		static Delegate GetGetHapticBlockIndex_JHandler ()
		{
			if (cb_getHapticBlockIndex_J == null)
				cb_getHapticBlockIndex_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_GetHapticBlockIndex_J);
			return cb_getHapticBlockIndex_J;
		}

		/// <summary>
		/// Forwards the Java long argument to the managed GetHapticBlockIndex and returns its int
		/// result.
		/// </summary>
		static int n_GetHapticBlockIndex_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetHapticBlockIndex (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getHapticBlockIndex_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='getHapticBlockIndex' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getHapticBlockIndex", "(J)I", "GetGetHapticBlockIndex_JHandler")]
		public virtual unsafe int GetHapticBlockIndex (long p0)
		{
			if (id_getHapticBlockIndex_J == IntPtr.Zero)
				id_getHapticBlockIndex_J = JNIEnv.GetMethodID (class_ref, "getHapticBlockIndex", "(J)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A long goes in and an int comes out, matching the "(J)I" signature used for both
				// the cached and the uncached lookup.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getHapticBlockIndex_J, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHapticBlockIndex", "(J)I"), __args);
			} finally {
			}
		}

		static Delegate cb_setBytesAvailable_I;
#pragma warning disable 0169
		static Delegate GetSetBytesAvailable_IHandler ()
		{
			if (cb_setBytesAvailable_I == null)
				cb_setBytesAvailable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBytesAvailable_I);
			return cb_setBytesAvailable_I;
		}

		/// <summary>
		/// Lets Java calls to setBytesAvailable on a subclass reach the managed override with the
		/// int value.
		/// </summary>
		static void n_SetBytesAvailable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Controllers.MemoryMappedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBytesAvailable (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setBytesAvailable_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.controllers']/class[@name='MemoryMappedFileReader']/method[@name='setBytesAvailable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBytesAvailable", "(I)V", "GetSetBytesAvailable_IHandler")]
		public virtual unsafe void SetBytesAvailable (int p0)
		{
			if (id_setBytesAvailable_I == IntPtr.Zero)
				id_setBytesAvailable_I = JNIEnv.GetMethodID (class_ref, "setBytesAvailable", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Like the other void methods, it picks virtual dispatch for this exact type and a
				// nonvirtual call to the library method for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBytesAvailable_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBytesAvailable", "(I)V"), __args);
			} finally {
			}
		}

	}
}
