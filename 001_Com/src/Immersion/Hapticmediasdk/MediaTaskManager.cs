/*
 * Exposes a Java class that implements Runnable to .NET through JNI, forwarding every property and
 * method to the Java object or class instead of keeping state on the .NET side. The Java class
 * reference is resolved lazily through class_ref, and each JNI field or method ID is looked up on
 * first use and cached in a static field that all instances share. Each overridable member has a
 * connector (a Get…Handler method named in its Register attribute) that builds a delegate once,
 * plus an n_ callback through which Java reaches the .NET member. The forwarding member uses a
 * virtual call when the runtime type is exactly MediaTaskManager and a nonvirtual call otherwise.
 * Instance members need a Handle, which the three-argument constructor or the handle constructor
 * supplies. Static members work on the class alone.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/MediaTaskManager", DoNotGenerateAcw=true)]
	public class MediaTaskManager : Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// Cached JNI field IDs for the four static int properties below; each stays IntPtr.Zero
		/// until its property is first read or written, and is then reused for the rest of the
		/// process.
		/// </summary>
		static IntPtr b04150415ЕЕЕЕ_jfieldId;
		static IntPtr bЕ04150415ЕЕЕ_jfieldId;
		static IntPtr bЕ0415ЕЕЕЕ_jfieldId;
		static IntPtr bС04210421042104210421_jfieldId;
	
		/// <summary>
		/// Reads and writes the Java static int field of the same name (signature "I") directly, so
		/// there is no .NET copy: a value set here is what Java code sees next, and a change made
		/// in Java is what the next get returns.
		/// </summary>
		[Register ("b04150415ЕЕЕЕ")]
		public static int B04150415ЕЕЕЕ {
			get {
				// Looks up the field ID only once; both the getter and the setter fill the same
				// cache, so whichever runs first pays for the lookup.
				if (b04150415ЕЕЕЕ_jfieldId == IntPtr.Zero)
					b04150415ЕЕЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04150415ЕЕЕЕ", "I");
				return JNIEnv.GetStaticIntField (class_ref, b04150415ЕЕЕЕ_jfieldId);
			}
			set {
				if (b04150415ЕЕЕЕ_jfieldId == IntPtr.Zero)
					b04150415ЕЕЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04150415ЕЕЕЕ", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b04150415ЕЕЕЕ_jfieldId, value);
				} finally {
				}
			}
		}
	
		/// <summary>
		/// Same direct pass-through to a Java static int field as the property above, with its own
		/// cached field ID.
		/// </summary>
		[Register ("bЕ04150415ЕЕЕ")]
		public static int BЕ04150415ЕЕЕ {
			get {
				if (bЕ04150415ЕЕЕ_jfieldId == IntPtr.Zero)
					bЕ04150415ЕЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ04150415ЕЕЕ", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЕ04150415ЕЕЕ_jfieldId);
			}
			set {
				if (bЕ04150415ЕЕЕ_jfieldId == IntPtr.Zero)
					bЕ04150415ЕЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ04150415ЕЕЕ", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЕ04150415ЕЕЕ_jfieldId, value);
				} finally {
				}
			}
		}
	
		/// <summary>
		/// Another direct pass-through to a Java static int field, following the same lazy-ID
		/// pattern.
		/// </summary>
		[Register ("bЕ0415ЕЕЕЕ")]
		public static int BЕ0415ЕЕЕЕ {
			get {
				if (bЕ0415ЕЕЕЕ_jfieldId == IntPtr.Zero)
					bЕ0415ЕЕЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ0415ЕЕЕЕ", "I");
				return JNIEnv.GetStaticIntField (class_ref, bЕ0415ЕЕЕЕ_jfieldId);
			}
			set {
				if (bЕ0415ЕЕЕЕ_jfieldId == IntPtr.Zero)
					bЕ0415ЕЕЕЕ_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bЕ0415ЕЕЕЕ", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bЕ0415ЕЕЕЕ_jfieldId, value);
				} finally {
				}
			}
		}
	
		/// <summary>
		/// Last of the four static int pass-throughs; reads and writes go to the Java field on each
		/// access.
		/// </summary>
		[Register ("bС04210421042104210421")]
		public static int BС04210421042104210421 {
			get {
				if (bС04210421042104210421_jfieldId == IntPtr.Zero)
					bС04210421042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС04210421042104210421", "I");
				return JNIEnv.GetStaticIntField (class_ref, bС04210421042104210421_jfieldId);
			}
			set {
				if (bС04210421042104210421_jfieldId == IntPtr.Zero)
					bС04210421042104210421_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС04210421042104210421", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bС04210421042104210421_jfieldId, value);
				} finally {
				}
			}
		}
	
		/// <summary>
		/// Holds the class reference filled in by JNIEnv.FindClass; class_ref passes it by ref, so
		/// the class is looked up once and every later member reuses the cached handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/MediaTaskManager", ref java_class_handle);
			}
		}
	
		/// <summary>
		/// ThresholdClass and ThresholdType are the Java class and .NET type that the forwarding
		/// members compare against GetType() to choose between virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return typeof (MediaTaskManager); }
		}
	
		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer tells the wrapper
		/// whether it takes ownership of javaReference.
		/// </summary>
		protected MediaTaskManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		/// <summary>
		/// Cached method ID of the Java constructor, used only on the exact-type creation path.
		/// </summary>
		static IntPtr id_ctor_Landroid_os_Handler_Landroid_content_Context_Lcom_immersion_hapticmediasdk_utils_RuntimeInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/constructor[@name='MediaTaskManager' and count(parameter)=3 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.immersion.hapticmediasdk.utils.RuntimeInfo']]"
		[Register (".ctor", "(Landroid/os/Handler;Landroid/content/Context;Lcom/immersion/hapticmediasdk/utils/RuntimeInfo;)V", "")]
		public unsafe MediaTaskManager (global::Android.OS.Handler p0, global::Android.Content.Context p1, global::Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Handle is already set, for example when this wrapper is being bound to an
			// object Java created, the constructor must not create a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// Packs the three arguments in the order that the constructor signature lists them
				// (Handler, Context, RuntimeInfo); the array lives on the stack only for this
				// call.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// A .NET subclass needs its own Java peer class so that Java calls to overridden
				// methods reach the override. Creating by GetType() does that, and the early
				// return skips the base-class path.
				if (GetType () != typeof (MediaTaskManager)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Handler;Landroid/content/Context;Lcom/immersion/hapticmediasdk/utils/RuntimeInfo;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Handler;Landroid/content/Context;Lcom/immersion/hapticmediasdk/utils/RuntimeInfo;)V", __args);
					return;
				}

				// Exact-type path: creates a plain instance of the Java class using the cached
				// constructor ID.
				if (id_ctor_Landroid_os_Handler_Landroid_content_Context_Lcom_immersion_hapticmediasdk_utils_RuntimeInfo_ == IntPtr.Zero)
					id_ctor_Landroid_os_Handler_Landroid_content_Context_Lcom_immersion_hapticmediasdk_utils_RuntimeInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Handler;Landroid/content/Context;Lcom/immersion/hapticmediasdk/utils/RuntimeInfo;)V");
				// Creation is split so that the handle is stored on this wrapper before
				// FinishCreateInstance runs the Java constructor; the wrapper takes ownership of
				// the returned local reference.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Handler_Landroid_content_Context_Lcom_immersion_hapticmediasdk_utils_RuntimeInfo_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Handler_Landroid_content_Context_Lcom_immersion_hapticmediasdk_utils_RuntimeInfo_, __args);
			} finally {
			}
		}
	
		/// <summary>
		/// Delegate for the getMediaReferenceTime callback, created once by its connector and then
		/// reused.
		/// </summary>
		static Delegate cb_getMediaReferenceTime;
		static IntPtr id_getMediaReferenceTime;
		/// <summary>
		/// Connector named in the Register attribute of MediaReferenceTime; the runtime calls it
		/// when it registers native methods for a .NET subclass, and gets back the delegate
		/// wrapping n_GetMediaReferenceTime.
		/// </summary>
		static Delegate GetGetMediaReferenceTimeHandler ()
		{
			if (cb_getMediaReferenceTime == null)
				cb_getMediaReferenceTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMediaReferenceTime);
			return cb_getMediaReferenceTime;
		}
	
		/// <summary>
		/// Entry point when Java calls getMediaReferenceTime on a subclass peer. DoNotTransfer
		/// leaves the this-reference owned by the JNI caller, and reading the virtual property runs
		/// any .NET override.
		/// </summary>
		static long n_GetMediaReferenceTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MediaReferenceTime;
		}
	
		/// <summary>
		/// Current value of Java getMediaReferenceTime() as a 64-bit long (signature "()J"); there
		/// is no setter here, and SetMediaReferenceTime is a separate no-argument method.
		/// </summary>
		public virtual unsafe long MediaReferenceTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='getMediaReferenceTime' and count(parameter)=0]"
			[Register ("getMediaReferenceTime", "()J", "GetGetMediaReferenceTimeHandler")]
			get {
				if (id_getMediaReferenceTime == IntPtr.Zero)
					id_getMediaReferenceTime = JNIEnv.GetMethodID (class_ref, "getMediaReferenceTime", "()J");
				try {

					// For a subclass, a virtual call would go to the subclass peer, back through
					// n_GetMediaReferenceTime into this override, and recurse. The nonvirtual call
					// on ThresholdClass runs the Java base implementation instead, and its method
					// ID is looked up on each call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getMediaReferenceTime);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaReferenceTime", "()J"));
				} finally {
				}
			}
		}
	
		/// <summary>
		/// Delegate for the getMediaTimestamp callback, filled lazily by its connector.
		/// </summary>
		static Delegate cb_getMediaTimestamp;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the MediaTimestamp getter, as named in that getter's Register attribute.
		/// </summary>
		static Delegate GetGetMediaTimestampHandler ()
		{
			if (cb_getMediaTimestamp == null)
				cb_getMediaTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMediaTimestamp);
			return cb_getMediaTimestamp;
		}
	
		/// <summary>
		/// Java-to-.NET entry for getMediaTimestamp; it routes to the property getter so a subclass
		/// override is honoured.
		/// </summary>
		static long n_GetMediaTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MediaTimestamp;
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Delegate for the setMediaTimestamp(long) callback, filled lazily by its connector.
		/// </summary>
		static Delegate cb_setMediaTimestamp_J;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the MediaTimestamp setter; its delegate takes the JNI env, the this-handle
		/// and the long value.
		/// </summary>
		static Delegate GetSetMediaTimestamp_JHandler ()
		{
			if (cb_setMediaTimestamp_J == null)
				cb_setMediaTimestamp_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMediaTimestamp_J);
			return cb_setMediaTimestamp_J;
		}
	
		/// <summary>
		/// Java-to.NET entry for setMediaTimestamp; it passes the long through unchanged to the
		/// property setter.
		/// </summary>
		static void n_SetMediaTimestamp_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MediaTimestamp = p0;
		}
#pragma warning restore 0169
	
		static IntPtr id_getMediaTimestamp;
		static IntPtr id_setMediaTimestamp_J;
		/// <summary>
		/// Maps the Java getMediaTimestamp/setMediaTimestamp pair onto one long property. Each
		/// access crosses into Java, so reading right after writing returns whatever Java stored,
		/// not a .NET copy.
		/// </summary>
		public virtual unsafe long MediaTimestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='getMediaTimestamp' and count(parameter)=0]"
			[Register ("getMediaTimestamp", "()J", "GetGetMediaTimestampHandler")]
			get {
				if (id_getMediaTimestamp == IntPtr.Zero)
					id_getMediaTimestamp = JNIEnv.GetMethodID (class_ref, "getMediaTimestamp", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getMediaTimestamp);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaTimestamp", "()J"));
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='setMediaTimestamp' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setMediaTimestamp", "(J)V", "GetSetMediaTimestamp_JHandler")]
			set {
				// The setter caches its own method ID, separate from the getter's, because the two
				// Java methods have different signatures ("()J" and "(J)V").
				if (id_setMediaTimestamp_J == IntPtr.Zero)
					id_setMediaTimestamp_J = JNIEnv.GetMethodID (class_ref, "setMediaTimestamp", "(J)V");
				try {
					// One JValue carries the 64-bit value to Java.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMediaTimestamp_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaTimestamp", "(J)V"), __args);
				} finally {
				}
			}
		}
	
		/// <summary>
		/// Delegate for the getSDKStatus callback, filled lazily by its connector.
		/// </summary>
		static Delegate cb_getSDKStatus;
#pragma warning disable 0169
		static Delegate GetGetSDKStatusHandler ()
		{
			if (cb_getSDKStatus == null)
				cb_getSDKStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDKStatus);
			return cb_getSDKStatus;
		}
	
		/// <summary>
		/// Java-to-.NET entry for getSDKStatus; the returned wrapper is turned into a new local JNI
		/// reference, because a managed object cannot be handed to Java directly.
		/// </summary>
		static IntPtr n_GetSDKStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SDKStatus);
		}
#pragma warning restore 0169
	
		static Delegate cb_SeekTo_I;
		static IntPtr id_getSDKStatus;
		static IntPtr id_SeekTo_I;
		/// <summary>
		/// Returns the wrapper for the Java HapticContentSDK.SDKStatus object that getSDKStatus()
		/// yields.
		/// </summary>
		public virtual global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus SDKStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='getSDKStatus' and count(parameter)=0]"
			[Register ("getSDKStatus", "()Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;", "GetGetSDKStatusHandler")]
			get {
				if (id_getSDKStatus == IntPtr.Zero)
					id_getSDKStatus = JNIEnv.GetMethodID (class_ref, "getSDKStatus", "()Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;");
				try {

					// CallObjectMethod returns a local reference; TransferLocalRef hands it to
					// GetObject so the wrapper owns it, and the reference is not deleted
					// separately here.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (JNIEnv.CallObjectMethod  (Handle, id_getSDKStatus), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSDKStatus", "()Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	
#pragma warning disable 0169
		/// <summary>
		/// Connector for SeekTo, named in its Register attribute.
		/// </summary>
		static Delegate GetSeekTo_IHandler ()
		{
			if (cb_SeekTo_I == null)
				cb_SeekTo_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SeekTo_I);
			return cb_SeekTo_I;
		}
	
		/// <summary>
		/// Java-to-.NET entry for SeekTo; it passes the int argument through and returns the
		/// override's int result to Java.
		/// </summary>
		static int n_SeekTo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SeekTo (p0);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Cached static method IDs for the three parameterless static int methods below.
		/// </summary>
		static IntPtr id_b0415Е0415ЕЕЕ;
		static IntPtr id_b0415ЕЕЕЕЕ;
		static IntPtr id_bЕЕ0415ЕЕЕ;
		static Delegate cb_run;
		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='SeekTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("SeekTo", "(I)I", "GetSeekTo_IHandler")]
		public virtual unsafe int SeekTo (int p0)
		{
			// Passes one int to Java SeekTo(int) and returns Java's int result unchanged; this
			// wrapper does not check or interpret the value.
			if (id_SeekTo_I == IntPtr.Zero)
				id_SeekTo_I = JNIEnv.GetMethodID (class_ref, "SeekTo", "(I)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Same virtual/nonvirtual choice as the other members, so a subclass that
				// overrides SeekTo and calls base reaches the Java implementation without
				// recursing.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_SeekTo_I, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "SeekTo", "(I)I"), __args);
			} finally {
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='b0415Е0415ЕЕЕ' and count(parameter)=0]"
		[Register ("b0415Е0415ЕЕЕ", "()I", "")]
		public static int B0415Е0415ЕЕЕ ()
		{
			// Static call on class_ref with no instance and no dispatch choice; the empty
			// connector in Register means .NET code cannot override it.
			if (id_b0415Е0415ЕЕЕ == IntPtr.Zero)
				id_b0415Е0415ЕЕЕ = JNIEnv.GetStaticMethodID (class_ref, "b0415Е0415ЕЕЕ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0415Е0415ЕЕЕ);
			} finally {
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='b0415ЕЕЕЕЕ' and count(parameter)=0]"
		[Register ("b0415ЕЕЕЕЕ", "()I", "")]
		public static int B0415ЕЕЕЕЕ ()
		{
			// Same static int call pattern as the method above, with its own cached method ID.
			if (id_b0415ЕЕЕЕЕ == IntPtr.Zero)
				id_b0415ЕЕЕЕЕ = JNIEnv.GetStaticMethodID (class_ref, "b0415ЕЕЕЕЕ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0415ЕЕЕЕЕ);
			} finally {
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='bЕЕ0415ЕЕЕ' and count(parameter)=0]"
		[Register ("bЕЕ0415ЕЕЕ", "()I", "")]
		public static int BЕЕ0415ЕЕЕ ()
		{
			// Third static int call; like the other two it takes no arguments and returns Java's
			// result directly.
			if (id_bЕЕ0415ЕЕЕ == IntPtr.Zero)
				id_bЕЕ0415ЕЕЕ = JNIEnv.GetStaticMethodID (class_ref, "bЕЕ0415ЕЕЕ", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bЕЕ0415ЕЕЕ);
			} finally {
			}
		}

		/// <summary>
		/// Connector for run, the Java.Lang.IRunnable member that this class implements.
		/// </summary>
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}
	
		/// <summary>
		/// Java-to-.NET entry for run(); it resolves the wrapper and invokes the virtual Run so a
		/// .NET override executes when Java runs this object.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// Implements IRunnable.Run by calling Java run() on this object, choosing a virtual or
			// nonvirtual call as the other instance members do.
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			} finally {
			}
		}
	
		/// <summary>
		/// Delegate for the setHapticsUrl(String, boolean) callback, filled lazily by its
		/// connector.
		/// </summary>
		static Delegate cb_setHapticsUrl_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetSetHapticsUrl_Ljava_lang_String_ZHandler ()
		{
			if (cb_setHapticsUrl_Ljava_lang_String_Z == null)
				cb_setHapticsUrl_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetHapticsUrl_Ljava_lang_String_Z);
			return cb_setHapticsUrl_Ljava_lang_String_Z;
		}
	
		/// <summary>
		/// Java-to-.NET entry for setHapticsUrl; JNIEnv.GetString copies the Java string into a
		/// .NET string without taking ownership of native_p0, which stays owned by the caller.
		/// </summary>
		static void n_SetHapticsUrl_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetHapticsUrl (p0, p1);
		}
#pragma warning restore 0169
	
		static IntPtr id_setHapticsUrl_Ljava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='setHapticsUrl' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("setHapticsUrl", "(Ljava/lang/String;Z)V", "GetSetHapticsUrl_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SetHapticsUrl (string p0, bool p1)
		{
			if (id_setHapticsUrl_Ljava_lang_String_Z == IntPtr.Zero)
				id_setHapticsUrl_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setHapticsUrl", "(Ljava/lang/String;Z)V");
			// Creates a Java string local reference from p0; it must exist before the argument
			// array is filled and is deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setHapticsUrl_Ljava_lang_String_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHapticsUrl", "(Ljava/lang/String;Z)V"), __args);
			} finally {
				// Deleting the local reference after the call, even if the call throws, keeps
				// repeated calls from filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	
		/// <summary>
		/// Delegate and cached method ID for the no-argument setMediaReferenceTime.
		/// </summary>
		static Delegate cb_setMediaReferenceTime;
		static IntPtr id_setMediaReferenceTime;
		/// <summary>
		/// Connector for SetMediaReferenceTime, named in its Register attribute.
		/// </summary>
		static Delegate GetSetMediaReferenceTimeHandler ()
		{
			if (cb_setMediaReferenceTime == null)
				cb_setMediaReferenceTime = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetMediaReferenceTime);
			return cb_setMediaReferenceTime;
		}
	
		/// <summary>
		/// Java-to-.NET entry for setMediaReferenceTime; it takes no arguments and simply runs the
		/// virtual method.
		/// </summary>
		static void n_SetMediaReferenceTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMediaReferenceTime ();
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='setMediaReferenceTime' and count(parameter)=0]"
		[Register ("setMediaReferenceTime", "()V", "GetSetMediaReferenceTimeHandler")]
		public virtual unsafe void SetMediaReferenceTime ()
		{
			// Calls Java setMediaReferenceTime(), which takes no value, so any reference time it
			// records is decided on the Java side; read it back through MediaReferenceTime.
			if (id_setMediaReferenceTime == IntPtr.Zero)
				id_setMediaReferenceTime = JNIEnv.GetMethodID (class_ref, "setMediaReferenceTime", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMediaReferenceTime);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaReferenceTime", "()V"));
			} finally {
			}
		}
	
		/// <summary>
		/// Delegate for the transitToState(SDKStatus) callback, filled lazily by its connector.
		/// </summary>
		static Delegate cb_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for TransitToState, named in its Register attribute.
		/// </summary>
		static Delegate GetTransitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_Handler ()
		{
			if (cb_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_ == null)
				cb_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_TransitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_);
			return cb_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_;
		}
	
		/// <summary>
		/// Java-to-.NET entry for transitToState; both the this-handle and the status argument are
		/// wrapped with DoNotTransfer because the JNI caller still owns those references.
		/// </summary>
		static int n_TransitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Immersion.Hapticmediasdk.MediaTaskManager __this = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.MediaTaskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.TransitToState (p0);
		}
#pragma warning restore 0169
	
		static IntPtr id_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk']/class[@name='MediaTaskManager']/method[@name='transitToState' and count(parameter)=1 and parameter[1][@type='com.immersion.hapticmediasdk.HapticContentSDK.SDKStatus']]"
		[Register ("transitToState", "(Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;)I", "GetTransitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_Handler")]
		public virtual unsafe int TransitToState (global::Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus p0)
		{
			// Passes the SDKStatus wrapper's Java object to transitToState and returns Java's int
			// result as is; this wrapper gives the value no meaning.
			if (id_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_ == IntPtr.Zero)
				id_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_ = JNIEnv.GetMethodID (class_ref, "transitToState", "(Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue built from the wrapper carries its Java reference to the call.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_transitToState_Lcom_immersion_hapticmediasdk_HapticContentSDK_SDKStatus_, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transitToState", "(Lcom/immersion/hapticmediasdk/HapticContentSDK$SDKStatus;)I"), __args);
			} finally {
			}
		}
	
	}
}
