/*
 * Exposes a Java class to managed code through JNI, and every member forwards to the Java object
 * or class rather than holding data of its own. Each member looks up its JNI field or method ID on
 * first use and caches it in a static field, so later calls skip the lookup. The static int
 * properties and static int methods act on the Java class through class_ref. Instance members call
 * the Java method virtually when the runtime type is exactly this class, and non-virtually against
 * ThresholdClass when it is a managed subclass. The n_ methods, reached through the Get...Handler
 * delegates named in each Register attribute, let Java calls land on managed overrides.
 */
using System;
using Android.Runtime;
using Com.Immersion.Hapticmediasdk.Controllers;

namespace Com.Immersion.Hapticmediasdk.Controllers {
	/// <summary>
	/// Maps this managed type to the named Java class. DoNotGenerateAcw stops a Java callable
	/// wrapper from being generated, because the Java class already exists and is only bound here.
	/// </summary>
	[Register ("com/immersion/hapticmediasdk/controllers/MemoryAlignedFileReader", DoNotGenerateAcw=true)]
	public class MemoryAlignedFileReader : Java.Lang.Object, IHapticFileReader {
		/**
		 * b0415ЕЕ0415ЕЕ retrieves field value
		 **/
		[Register ("b0415ЕЕ0415ЕЕ")]
		public static int B0415ЕЕ0415ЕЕ {
			// The field ID is resolved lazily and cached in b0415ЕЕ0415ЕЕ_jfieldId. The "I"
			// signature means a Java int, so the field must exist with that exact name and type.
			get {
				if (b0415ЕЕ0415ЕЕ_jfieldId == System.IntPtr.Zero) {
					b0415ЕЕ0415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0415ЕЕ0415ЕЕ", "I");
				}
				// Reads the static field from the Java class itself, so every instance and every
				// caller sees the same value.
				return JNIEnv.GetStaticIntField (class_ref, b0415ЕЕ0415ЕЕ_jfieldId);
			}
			// The setter resolves the ID itself in case it runs before the getter, then writes the
			// Java static field directly.
			set {
				if (b0415ЕЕ0415ЕЕ_jfieldId == System.IntPtr.Zero) {
					b0415ЕЕ0415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0415ЕЕ0415ЕЕ", "I");
				}
				try {
					JNIEnv.SetStaticField (class_ref, b0415ЕЕ0415ЕЕ_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cache for the JNI field ID. Zero means it has not been looked up yet, and both accessors
		/// check for that before use.
		/// </summary>
		static IntPtr b0415ЕЕ0415ЕЕ_jfieldId;
		/**
		 * bЕ041504150415ЕЕ retrieves field value
		 **/
		[Register ("bЕ041504150415ЕЕ")]
		public static int BЕ041504150415ЕЕ {
			// Works like B0415ЕЕ0415ЕЕ but on its own Java static int field and its own cached ID.
			get {
				if (bЕ041504150415ЕЕ_jfieldId == System.IntPtr.Zero) {
					bЕ041504150415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ041504150415ЕЕ", "I");
				}
				return JNIEnv.GetStaticIntField (class_ref, bЕ041504150415ЕЕ_jfieldId);
			}
			set {
				if (bЕ041504150415ЕЕ_jfieldId == System.IntPtr.Zero) {
					bЕ041504150415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ041504150415ЕЕ", "I");
				}
				try {
					JNIEnv.SetStaticField (class_ref, bЕ041504150415ЕЕ_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕ041504150415ЕЕ_jfieldId;
		/**
		 * bЕ0415Е0415ЕЕ retrieves field value
		 **/
		[Register ("bЕ0415Е0415ЕЕ")]
		public static int BЕ0415Е0415ЕЕ {
			// Same lazy-lookup pattern, bound to the Java static int field bЕ0415Е0415ЕЕ.
			get {
				if (bЕ0415Е0415ЕЕ_jfieldId == System.IntPtr.Zero) {
					bЕ0415Е0415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ0415Е0415ЕЕ", "I");
				}
				return JNIEnv.GetStaticIntField (class_ref, bЕ0415Е0415ЕЕ_jfieldId);
			}
			set {
				if (bЕ0415Е0415ЕЕ_jfieldId == System.IntPtr.Zero) {
					bЕ0415Е0415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ0415Е0415ЕЕ", "I");
				}
				try {
					JNIEnv.SetStaticField (class_ref, bЕ0415Е0415ЕЕ_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕ0415Е0415ЕЕ_jfieldId;
		/**
		 * bЕЕ04150415ЕЕ retrieves field value
		 **/
		[Register ("bЕЕ04150415ЕЕ")]
		public static int BЕЕ04150415ЕЕ {
			// Same lazy-lookup pattern, bound to the Java static int field bЕЕ04150415ЕЕ.
			get {
				if (bЕЕ04150415ЕЕ_jfieldId == System.IntPtr.Zero) {
					bЕЕ04150415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕЕ04150415ЕЕ", "I");
				}
				return JNIEnv.GetStaticIntField (class_ref, bЕЕ04150415ЕЕ_jfieldId);
			}
			set {
				if (bЕЕ04150415ЕЕ_jfieldId == System.IntPtr.Zero) {
					bЕЕ04150415ЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕЕ04150415ЕЕ", "I");
				}
				try {
					JNIEnv.SetStaticField (class_ref, bЕЕ04150415ЕЕ_jfieldId, value);
				} finally {
				}
			}
		}
		static IntPtr bЕЕ04150415ЕЕ_jfieldId;

		/// <summary>
		/// Holds the Java class reference filled in by FindClass. Passing it by ref lets FindClass
		/// store the result so the class is found once and reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every ID lookup and static call goes through this reference to the Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/controllers/MemoryAlignedFileReader", ref java_class_handle);
			}
		}

		/// <summary>
		/// Members compare against ThresholdType to choose virtual or non-virtual dispatch, and use
		/// this class for the non-virtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (MemoryAlignedFileReader); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether the wrapper takes over
		/// the given JNI reference or leaves it with the caller.
		/// </summary>
		protected MemoryAlignedFileReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor taking a String, a FileManager and an int.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_I;
		[Register (".ctor", "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;I)V", "")]
		public unsafe MemoryAlignedFileReader (string p0, Com.Immersion.Hapticmediasdk.Utils.FileManager p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound, nothing more is done, so a second Java object is
			// never created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string as a local JNI reference. The finally block deletes it whether
			// construction succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument slots must follow the JNI signature order: string, FileManager,
				// int.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// For a managed subclass, the Java object is created from the subclass's own
				// registered Java type, so its overrides are reachable, and the constructor runs
				// on that object.
				if (GetType () != typeof (MemoryAlignedFileReader)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;I)V", __args);
					return;
				}

				// For this exact type, the <init> ID is resolved once and reused by every later
				// construction.
				if (id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_I == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lcom/immersion/hapticmediasdk/utils/FileManager;I)V");
				// TransferLocalRef hands the new local reference to the wrapper, which then owns
				// it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lcom_immersion_hapticmediasdk_utils_FileManager_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID of the Java constructor taking a String and a HeaderUtils. It follows the same
		/// two creation paths as the constructor above.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Lcom_immersion_content_HeaderUtils_;
		[Register (".ctor", "(Ljava/lang/String;Lcom/immersion/content/HeaderUtils;)V", "")]
		public unsafe MemoryAlignedFileReader (string p0, Com.Immersion.Content.HeaderUtils p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two argument slots, in the order of the signature: string, then HeaderUtils.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () != typeof (MemoryAlignedFileReader)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Lcom/immersion/content/HeaderUtils;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Lcom/immersion/content/HeaderUtils;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Lcom_immersion_content_HeaderUtils_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Lcom_immersion_content_HeaderUtils_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lcom/immersion/content/HeaderUtils;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lcom_immersion_content_HeaderUtils_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lcom_immersion_content_HeaderUtils_, __args);
			} finally {
				// Releases the local string reference on both creation paths and on failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The callback delegate is built once and reused. The handler name in BlockSizeMS's
		/// Register attribute points Java at GetGetBlockSizeMSHandler.
		/// </summary>
		static Delegate cb_getBlockSizeMS;
		static Delegate GetGetBlockSizeMSHandler ()
		{
			if (cb_getBlockSizeMS == null)
				cb_getBlockSizeMS = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlockSizeMS);
			return cb_getBlockSizeMS;
		}

		/// <summary>
		/// Called from Java. It finds the managed wrapper for the native object without taking
		/// ownership, because the reference belongs to the Java caller, and reads the virtual
		/// property so a managed override is used.
		/// </summary>
		static int n_GetBlockSizeMS (IntPtr jnienv, IntPtr native__this)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BlockSizeMS;
		}

		static Delegate cb_setBlockSizeMS_I;
		static Delegate GetSetBlockSizeMS_IHandler ()
		{
			if (cb_setBlockSizeMS_I == null)
				cb_setBlockSizeMS_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBlockSizeMS_I);
			return cb_setBlockSizeMS_I;
		}

		/// <summary>
		/// Java-side entry point for setBlockSizeMS. It forwards the int to the virtual setter on
		/// the managed wrapper.
		/// </summary>
		static void n_SetBlockSizeMS_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BlockSizeMS = p0;
		}

		static IntPtr id_getBlockSizeMS;
		static IntPtr id_setBlockSizeMS_I;
		/// <summary>
		/// Backed by the Java getter and setter pair. The int passes through unchanged, and the ID
		/// for each accessor is cached separately.
		/// </summary>
		public virtual unsafe int BlockSizeMS {
			[Register ("getBlockSizeMS", "()I", "GetGetBlockSizeMSHandler")]
			get {
				if (id_getBlockSizeMS == IntPtr.Zero)
					id_getBlockSizeMS = JNIEnv.GetMethodID (class_ref, "getBlockSizeMS", "()I");
				try {
					// The exact type calls virtually. A subclass calls non-virtually on
					// ThresholdClass so the Java implementation runs; calling virtually would send
					// the call back through the callback into the managed override, which could
					// recurse. The non-virtual path looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getBlockSizeMS);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBlockSizeMS", "()I"));
				} finally {
				}
			}
			[Register ("setBlockSizeMS", "(I)V", "GetSetBlockSizeMS_IHandler")]
			set {
				if (id_setBlockSizeMS_I == IntPtr.Zero)
					id_setBlockSizeMS_I = JNIEnv.GetMethodID (class_ref, "setBlockSizeMS", "(I)V");
				try {
					// One stack slot holds the new int value for the "(I)V" setter.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setBlockSizeMS_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBlockSizeMS", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getHapticFileInformation;
		static Delegate GetGetHapticFileInformationHandler ()
		{
			if (cb_getHapticFileInformation == null)
				cb_getHapticFileInformation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHapticFileInformation);
			return cb_getHapticFileInformation;
		}

		/// <summary>
		/// Turns the managed result into a local JNI reference that Java can receive as the
		/// method's return value.
		/// </summary>
		static IntPtr n_GetHapticFileInformation (IntPtr jnienv, IntPtr native__this)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HapticFileInformation);
		}

		static IntPtr id_getHapticFileInformation;
		/// <summary>
		/// Read-only here: only getHapticFileInformation is bound.
		/// </summary>
		public virtual Com.Immersion.Hapticmediasdk.Models.HapticFileInformation HapticFileInformation {
			[Register ("getHapticFileInformation", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;", "GetGetHapticFileInformationHandler")]
			get {
				if (id_getHapticFileInformation == IntPtr.Zero)
					id_getHapticFileInformation = JNIEnv.GetMethodID (class_ref, "getHapticFileInformation", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;");
				try {
					if (GetType () == ThresholdType)
						return Java.Lang.Object.GetObject<Com.Immersion.Hapticmediasdk.Models.HapticFileInformation> (JNIEnv.CallObjectMethod (Handle, id_getHapticFileInformation), JniHandleOwnership.TransferLocalRef);
					else
						return Java.Lang.Object.GetObject<Com.Immersion.Hapticmediasdk.Models.HapticFileInformation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHapticFileInformation", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static Java method returning an int. The empty handler name in its Register attribute
		/// means no callback is registered, so managed code cannot override it.
		/// </summary>
		static IntPtr id_b04150415Е0415ЕЕ;
		[Register ("b04150415Е0415ЕЕ", "()I", "")]
		public static int B04150415Е0415ЕЕ ()
		{
			if (id_b04150415Е0415ЕЕ == IntPtr.Zero)
				id_b04150415Е0415ЕЕ = JNIEnv.GetStaticMethodID (class_ref, "b04150415Е0415ЕЕ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod (class_ref, id_b04150415Е0415ЕЕ);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern: a cached static method ID, then a static int call on the Java class.
		/// </summary>
		static IntPtr id_b0415Е04150415ЕЕ;
		[Register ("b0415Е04150415ЕЕ", "()I", "")]
		public static int B0415Е04150415ЕЕ ()
		{
			if (id_b0415Е04150415ЕЕ == IntPtr.Zero)
				id_b0415Е04150415ЕЕ = JNIEnv.GetStaticMethodID (class_ref, "b0415Е04150415ЕЕ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod (class_ref, id_b0415Е04150415ЕЕ);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern for the static Java method b0415Е0415Е0415Е.
		/// </summary>
		static IntPtr id_b0415Е0415Е0415Е;
		[Register ("b0415Е0415Е0415Е", "()I", "")]
		public static int B0415Е0415Е0415Е ()
		{
			if (id_b0415Е0415Е0415Е == IntPtr.Zero)
				id_b0415Е0415Е0415Е = JNIEnv.GetStaticMethodID (class_ref, "b0415Е0415Е0415Е", "()I");
			try {
				return JNIEnv.CallStaticIntMethod (class_ref, id_b0415Е0415Е0415Е);
			} finally {
			}
		}

		static Delegate cb_bufferAtPlaybackPosition_I;
		static Delegate GetBufferAtPlaybackPosition_IHandler ()
		{
			if (cb_bufferAtPlaybackPosition_I == null)
				cb_bufferAtPlaybackPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_BufferAtPlaybackPosition_I);
			return cb_bufferAtPlaybackPosition_I;
		}

		/// <summary>
		/// Java-side entry point. It passes the int position to the virtual managed method and
		/// returns its bool to Java.
		/// </summary>
		static bool n_BufferAtPlaybackPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferAtPlaybackPosition (p0);
		}

		static IntPtr id_bufferAtPlaybackPosition_I;
		[Register ("bufferAtPlaybackPosition", "(I)Z", "GetBufferAtPlaybackPosition_IHandler")]
		public virtual unsafe bool BufferAtPlaybackPosition (int p0)
		{
			if (id_bufferAtPlaybackPosition_I == IntPtr.Zero)
				id_bufferAtPlaybackPosition_I = JNIEnv.GetMethodID (class_ref, "bufferAtPlaybackPosition", "(I)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_bufferAtPlaybackPosition_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "bufferAtPlaybackPosition", "(I)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static int method bound like the other static methods, with its own cached ID.
		/// </summary>
		static IntPtr id_bЕ04150415Е0415Е;
		[Register ("bЕ04150415Е0415Е", "()I", "")]
		public static int BЕ04150415Е0415Е ()
		{
			if (id_bЕ04150415Е0415Е == IntPtr.Zero)
				id_bЕ04150415Е0415Е = JNIEnv.GetStaticMethodID (class_ref, "bЕ04150415Е0415Е", "()I");
			try {
				return JNIEnv.CallStaticIntMethod (class_ref, id_bЕ04150415Е0415Е);
			} finally {
			}
		}

		static Delegate cb_close;
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java-side entry point for close. It forwards to the virtual Close so a managed override
		/// runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		static IntPtr id_close;
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		static Delegate cb_getBlockOffset_J;
		static Delegate GetGetBlockOffset_JHandler ()
		{
			if (cb_getBlockOffset_J == null)
				cb_getBlockOffset_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_GetBlockOffset_J);
			return cb_getBlockOffset_J;
		}

		/// <summary>
		/// Java-side entry point. It forwards the long argument to the virtual GetBlockOffset and
		/// returns its long result.
		/// </summary>
		static long n_GetBlockOffset_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetBlockOffset (p0);
		}

		static IntPtr id_getBlockOffset_J;
		[Register ("getBlockOffset", "(J)J", "GetGetBlockOffset_JHandler")]
		public virtual unsafe long GetBlockOffset (long p0)
		{
			if (id_getBlockOffset_J == IntPtr.Zero)
				id_getBlockOffset_J = JNIEnv.GetMethodID (class_ref, "getBlockOffset", "(J)J");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getBlockOffset_J, __args);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBlockOffset", "(J)J"), __args);
			} finally {
			}
		}

		static Delegate cb_getBufferForPlaybackPosition_I;
		static Delegate GetGetBufferForPlaybackPosition_IHandler ()
		{
			if (cb_getBufferForPlaybackPosition_I == null)
				cb_getBufferForPlaybackPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetBufferForPlaybackPosition_I);
			return cb_getBufferForPlaybackPosition_I;
		}

		/// <summary>
		/// Converts the managed byte[] from the override into a new Java array reference to return
		/// to Java.
		/// </summary>
		static IntPtr n_GetBufferForPlaybackPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetBufferForPlaybackPosition (p0));
		}

		static IntPtr id_getBufferForPlaybackPosition_I;
		[Register ("getBufferForPlaybackPosition", "(I)[B", "GetGetBufferForPlaybackPosition_IHandler")]
		public virtual unsafe byte[] GetBufferForPlaybackPosition (int p0)
		{
			if (id_getBufferForPlaybackPosition_I == IntPtr.Zero)
				id_getBufferForPlaybackPosition_I = JNIEnv.GetMethodID (class_ref, "getBufferForPlaybackPosition", "(I)[B");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getBufferForPlaybackPosition_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBufferForPlaybackPosition", "(I)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getEncryptedHapticHeader;
		static Delegate GetGetEncryptedHapticHeaderHandler ()
		{
			if (cb_getEncryptedHapticHeader == null)
				cb_getEncryptedHapticHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncryptedHapticHeader);
			return cb_getEncryptedHapticHeader;
		}

		/// <summary>
		/// Java-side entry point. The byte[] from the managed method becomes a Java array for the
		/// caller.
		/// </summary>
		static IntPtr n_GetEncryptedHapticHeader (IntPtr jnienv, IntPtr native__this)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetEncryptedHapticHeader ());
		}

		static IntPtr id_getEncryptedHapticHeader;
		[Register ("getEncryptedHapticHeader", "()[B", "GetGetEncryptedHapticHeaderHandler")]
		public virtual byte[] GetEncryptedHapticHeader ()
		{
			if (id_getEncryptedHapticHeader == IntPtr.Zero)
				id_getEncryptedHapticHeader = JNIEnv.GetMethodID (class_ref, "getEncryptedHapticHeader", "()[B");
			try {
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getEncryptedHapticHeader), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEncryptedHapticHeader", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getHapticBlockIndex_J;
		static Delegate GetGetHapticBlockIndex_JHandler ()
		{
			if (cb_getHapticBlockIndex_J == null)
				cb_getHapticBlockIndex_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_GetHapticBlockIndex_J);
			return cb_getHapticBlockIndex_J;
		}

		/// <summary>
		/// Java-side entry point. It passes the long argument to the virtual GetHapticBlockIndex
		/// and returns its int.
		/// </summary>
		static int n_GetHapticBlockIndex_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetHapticBlockIndex (p0);
		}

		static IntPtr id_getHapticBlockIndex_J;
		[Register ("getHapticBlockIndex", "(J)I", "GetGetHapticBlockIndex_JHandler")]
		public virtual unsafe int GetHapticBlockIndex (long p0)
		{
			if (id_getHapticBlockIndex_J == IntPtr.Zero)
				id_getHapticBlockIndex_J = JNIEnv.GetMethodID (class_ref, "getHapticBlockIndex", "(J)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getHapticBlockIndex_J, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHapticBlockIndex", "(J)I"), __args);
			} finally {
			}
		}

		static Delegate cb_setBytesAvailable_I;
		static Delegate GetSetBytesAvailable_IHandler ()
		{
			if (cb_setBytesAvailable_I == null)
				cb_setBytesAvailable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBytesAvailable_I);
			return cb_setBytesAvailable_I;
		}

		/// <summary>
		/// Java-side entry point for setBytesAvailable. It forwards the int to the virtual managed
		/// method.
		/// </summary>
		static void n_SetBytesAvailable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			MemoryAlignedFileReader __this = Java.Lang.Object.GetObject<MemoryAlignedFileReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBytesAvailable (p0);
		}

		static IntPtr id_setBytesAvailable_I;
		[Register ("setBytesAvailable", "(I)V", "GetSetBytesAvailable_IHandler")]
		public virtual unsafe void SetBytesAvailable (int p0)
		{
			if (id_setBytesAvailable_I == IntPtr.Zero)
				id_setBytesAvailable_I = JNIEnv.GetMethodID (class_ref, "setBytesAvailable", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBytesAvailable_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBytesAvailable", "(I)V"), __args);
			} finally {
			}
		}

	}
}
