/*
 * Exposes a Java model class and its nested Builder to managed code through JNI, so apps can
 * create, read and parcel the Java objects from C#. Members share one pattern: a static IntPtr
 * caches a JNI field, method or constructor ID on first use, and the call runs through JNIEnv
 * against the class reference that class_ref finds once. Results are wrapped back into managed
 * objects, strings or arrays. Instance members make a virtual JNI call when the object is exactly
 * the bound type and a non-virtual one when it is a managed subclass. Each overridable member also
 * has a Get…Handler and n_… pair through which Java reaches a managed override. The outer class
 * has no setters of its own: instances come from the Parcel constructor or from Builder's chained
 * setters followed by Build, and its getters read the values back.
 */
using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']"
	[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/models/HapticFileInformation", DoNotGenerateAcw=true)]
	public class HapticFileInformation : global::Java.Lang.Object, global::Android.OS.IParcelable
	{
		/// <summary>
		/// JNI field ID for the static CREATOR field. It starts as IntPtr.Zero, is resolved on the
		/// first read of Creator, and is reused after that.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Each read fetches the Java static field again, so the wrapper reflects whatever the
			// Java class holds at that moment; only the field ID is cached.
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// GetStaticObjectField returns a local reference, and TransferLocalRef passes its
				// ownership to the wrapping step so no local reference is left behind after each
				// read.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of the static int field B04210421С04210421С. Whichever accessor, get or set,
		/// runs first resolves it, and both accessors share it afterwards.
		/// </summary>
		static IntPtr b04210421С04210421С_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/field[@name='b04210421С04210421С']"
		[Register ("b04210421С04210421С")]
		public static unsafe int B04210421С04210421С {
			// The getter asks the Java class for the current int on every call; nothing is cached
			// on the managed side, so writes made from Java code are seen at once.
			get {
				if (b04210421С04210421С_jfieldId == IntPtr.Zero)
					b04210421С04210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С04210421С", "I");
				return JNIEnv.GetStaticIntField (class_ref, b04210421С04210421С_jfieldId);
			}
			// The setter writes straight into the Java static field, so the new value is shared by
			// every Java and managed user of the class, not just this wrapper.
			set {
				if (b04210421С04210421С_jfieldId == IntPtr.Zero)
					b04210421С04210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С04210421С", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b04210421С04210421С_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazily resolved field-ID cache as above, here for the static int field
		/// B0421С042104210421С.
		/// </summary>
		static IntPtr b0421С042104210421С_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/field[@name='b0421С042104210421С']"
		[Register ("b0421С042104210421С")]
		public static unsafe int B0421С042104210421С {
			// The descriptor "I" passed to the lookup must match the Java field's int type, or
			// resolving the field ID fails on first access.
			get {
				if (b0421С042104210421С_jfieldId == IntPtr.Zero)
					b0421С042104210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421С042104210421С", "I");
				return JNIEnv.GetStaticIntField (class_ref, b0421С042104210421С_jfieldId);
			}
			// Writes the value through JNI; the field ID is resolved here too, in case the setter
			// runs before any read.
			set {
				if (b0421С042104210421С_jfieldId == IntPtr.Zero)
					b0421С042104210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421С042104210421С", "I");
				try {
					JNIEnv.SetStaticField (class_ref, b0421С042104210421С_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field-ID cache for the static int field BС0421042104210421С, shared by its getter and
		/// setter.
		/// </summary>
		static IntPtr bС0421042104210421С_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/field[@name='bС0421042104210421С']"
		[Register ("bС0421042104210421С")]
		public static unsafe int BС0421042104210421С {
			// Reads the live Java value each time, as the other static int properties do.
			get {
				if (bС0421042104210421С_jfieldId == IntPtr.Zero)
					bС0421042104210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421042104210421С", "I");
				return JNIEnv.GetStaticIntField (class_ref, bС0421042104210421С_jfieldId);
			}
			// The assignment takes effect in the Java class immediately and is visible to all
			// later reads.
			set {
				if (bС0421042104210421С_jfieldId == IntPtr.Zero)
					bС0421042104210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421042104210421С", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bС0421042104210421С_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field-ID cache for the static int field BС0421С04210421С.
		/// </summary>
		static IntPtr bС0421С04210421С_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/field[@name='bС0421С04210421С']"
		[Register ("bС0421С04210421С")]
		public static unsafe int BС0421С04210421С {
			// No managed copy of the value exists; every read is a JNI round trip.
			get {
				if (bС0421С04210421С_jfieldId == IntPtr.Zero)
					bС0421С04210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421С04210421С", "I");
				return JNIEnv.GetStaticIntField (class_ref, bС0421С04210421С_jfieldId);
			}
			// Resolves the ID if needed, then stores the value directly into the Java static
			// field.
			set {
				if (bС0421С04210421С_jfieldId == IntPtr.Zero)
					bС0421С04210421С_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421С04210421С", "I");
				try {
					JNIEnv.SetStaticField (class_ref, bС0421С04210421С_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached reference to the Java class. JNIEnv.FindClass fills it on the first use of
		/// class_ref and returns it unchanged after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field, method and constructor lookup in the outer class goes through this
		/// property, so the class is located once and all cached IDs belong to the same class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/immersion/hapticmediasdk/models/HapticFileInformation", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the non-virtual calls below. When a managed subclass calls a base member, the
		/// call must run this Java class's own implementation rather than dispatch back into the
		/// managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each instance member compares this with GetType(). Equality means the object is exactly
		/// this binding type and a plain virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (HapticFileInformation); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer tells the base
		/// whether this wrapper takes ownership of javaReference and must release it.
		/// </summary>
		protected HapticFileInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, cached after the first direct
		/// construction of the exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/constructor[@name='HapticFileInformation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HapticFileInformation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, for example
			// when the runtime builds it for an instance created on the Java side, so no second
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type, so creation goes
				// through StartCreateInstance with the runtime type and the constructor signature
				// instead of the cached ID.
				if (GetType () != typeof (HapticFileInformation)) {
					// StartCreateInstance allocates the Java object, and SetHandle takes ownership
					// of its local reference. FinishCreateInstance then runs the Java constructor
					// on that allocated object.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the direct path below from creating a second object.
					return;
				}
				// Exact-type path: resolve the Java constructor once and build a plain instance of
				// the bound Java class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Constructor ID for the Parcel overload. It is cached separately from the no-argument one
		/// because the signature differs.
		/// </summary>
		static IntPtr id_ctor_Landroid_os_Parcel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/constructor[@name='HapticFileInformation' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe HapticFileInformation (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the no-argument constructor when the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The single argument goes into a stack-allocated JValue array that lives only for
				// this call; JValue(p0) carries the Parcel's Java handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The subclass path passes the same argument array, so the subclass's Java
				// constructor with the Parcel signature receives the Parcel.
				if (GetType () != typeof (HapticFileInformation)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Parcel;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Parcel;)V", __args);
					return;
				}
				// Direct path: resolve the Parcel-taking Java constructor, then allocate and
				// initialise the object with the argument.
				if (id_ctor_Landroid_os_Parcel_ == IntPtr.Zero)
					id_ctor_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Parcel;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Parcel_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Parcel_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the delegate Java uses to reach a managed override of BitsPerSample. It is
		/// created on first request and reused.
		/// </summary>
		static Delegate cb_getBitsPerSample;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on BitsPerSample names this method. The runtime calls it when
		/// registering a managed subclass, so that Java's getBitsPerSample can reach
		/// n_GetBitsPerSample.
		/// </summary>
		static Delegate GetGetBitsPerSampleHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback so managed exceptions are handled
			// at the JNI boundary instead of unwinding through Java frames.
			if (cb_getBitsPerSample == null)
				cb_getBitsPerSample = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBitsPerSample);
			return cb_getBitsPerSample;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java this without taking
		/// ownership of the borrowed reference, then returns the managed property value.
		/// </summary>
		static int n_GetBitsPerSample (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override in a managed subclass supplies the value
			// that Java sees.
			return __this.BitsPerSample;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the Java getter, resolved on the first read of BitsPerSample.
		/// </summary>
		static IntPtr id_getBitsPerSample;
		/// <summary>
		/// The property is virtual so subclasses can override it; Java reaches such an override
		/// through the handler above.
		/// </summary>
		public virtual unsafe int BitsPerSample {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getBitsPerSample' and count(parameter)=0]"
			[Register ("getBitsPerSample", "()I", "GetGetBitsPerSampleHandler")]
			get {
				if (id_getBitsPerSample == IntPtr.Zero)
					id_getBitsPerSample = JNIEnv.GetMethodID (class_ref, "getBitsPerSample", "()I");
				try {
					// Exact-type objects use a normal virtual call. For subclasses,
					// CallNonvirtualIntMethod on ThresholdClass runs the Java implementation
					// directly, so an override that calls base.BitsPerSample does not loop back
					// into itself through Java dispatch. That path looks its method ID up on every
					// call instead of caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getBitsPerSample);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBitsPerSample", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java callbacks into a managed override of CompressionScheme.
		/// </summary>
		static Delegate cb_getCompressionScheme;
#pragma warning disable 0169
		/// <summary>
		/// Named by the CompressionScheme Register attribute and used when a managed subclass is
		/// registered with Java.
		/// </summary>
		static Delegate GetGetCompressionSchemeHandler ()
		{
			if (cb_getCompressionScheme == null)
				cb_getCompressionScheme = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCompressionScheme);
			return cb_getCompressionScheme;
		}

		/// <summary>
		/// Wraps the Java receiver without taking ownership and answers with the managed, possibly
		/// overridden, property value.
		/// </summary>
		static int n_GetCompressionScheme (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CompressionScheme;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getCompressionScheme.
		/// </summary>
		static IntPtr id_getCompressionScheme;
		public virtual unsafe int CompressionScheme {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getCompressionScheme' and count(parameter)=0]"
			[Register ("getCompressionScheme", "()I", "GetGetCompressionSchemeHandler")]
			get {
				// Resolved once on first use; later reads reuse the ID.
				if (id_getCompressionScheme == IntPtr.Zero)
					id_getCompressionScheme = JNIEnv.GetMethodID (class_ref, "getCompressionScheme", "()I");
				try {
					// Virtual call for the exact type, and non-virtual call into the Java
					// implementation for subclasses, as in BitsPerSample.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getCompressionScheme);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompressionScheme", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden Encoding.
		/// </summary>
		static Delegate cb_getEncoding;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate lazily, so classes that never override Encoding never build it.
		/// </summary>
		static Delegate GetGetEncodingHandler ()
		{
			if (cb_getEncoding == null)
				cb_getEncoding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEncoding);
			return cb_getEncoding;
		}

		/// <summary>
		/// Called by Java on a managed subclass instance; the borrowed this reference stays owned
		/// by Java.
		/// </summary>
		static int n_GetEncoding (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Encoding;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getEncoding.
		/// </summary>
		static IntPtr id_getEncoding;
		public virtual unsafe int Encoding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getEncoding' and count(parameter)=0]"
			[Register ("getEncoding", "()I", "GetGetEncodingHandler")]
			get {
				if (id_getEncoding == IntPtr.Zero)
					id_getEncoding = JNIEnv.GetMethodID (class_ref, "getEncoding", "()I");
				try {
					// The int comes straight from the Java method; no managed conversion is needed
					// for a primitive result.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getEncoding);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEncoding", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden FileLength.
		/// </summary>
		static Delegate cb_getFileLength;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime through the handler name in FileLength's Register attribute.
		/// </summary>
		static Delegate GetGetFileLengthHandler ()
		{
			if (cb_getFileLength == null)
				cb_getFileLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFileLength);
			return cb_getFileLength;
		}

		/// <summary>
		/// Java-to-managed bridge for getFileLength on subclass instances.
		/// </summary>
		static int n_GetFileLength (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FileLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getFileLength.
		/// </summary>
		static IntPtr id_getFileLength;
		public virtual unsafe int FileLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getFileLength' and count(parameter)=0]"
			[Register ("getFileLength", "()I", "GetGetFileLengthHandler")]
			get {
				if (id_getFileLength == IntPtr.Zero)
					id_getFileLength = JNIEnv.GetMethodID (class_ref, "getFileLength", "()I");
				try {
					// Same dispatch choice as the other getters: virtual for the exact type,
					// non-virtual on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getFileLength);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFileLength", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden FilePath. Its delegate type returns
		/// IntPtr because the Java result is an object reference.
		/// </summary>
		static Delegate cb_getFilePath;
#pragma warning disable 0169
		/// <summary>
		/// Builds the string-returning callback delegate on first request.
		/// </summary>
		static Delegate GetGetFilePathHandler ()
		{
			if (cb_getFilePath == null)
				cb_getFilePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilePath);
			return cb_getFilePath;
		}

		/// <summary>
		/// Java expects a java.lang.String, so the managed result must be turned back into a JNI
		/// reference before returning.
		/// </summary>
		static IntPtr n_GetFilePath (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a new local Java string from the managed value, and that
			// reference is handed to the Java caller as the return value.
			return JNIEnv.NewString (__this.FilePath);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getFilePath.
		/// </summary>
		static IntPtr id_getFilePath;
		public virtual unsafe string FilePath {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getFilePath' and count(parameter)=0]"
			[Register ("getFilePath", "()Ljava/lang/String;", "GetGetFilePathHandler")]
			get {
				if (id_getFilePath == IntPtr.Zero)
					id_getFilePath = JNIEnv.GetMethodID (class_ref, "getFilePath", "()Ljava/lang/String;");
				try {

					// CallObjectMethod returns a local string reference. GetString converts it to
					// a managed string, and TransferLocalRef releases the reference, so each read
					// yields a fresh managed string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFilePath), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFilePath", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden HapticDataLength.
		/// </summary>
		static Delegate cb_getHapticDataLength;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in HapticDataLength's Register attribute.
		/// </summary>
		static Delegate GetGetHapticDataLengthHandler ()
		{
			if (cb_getHapticDataLength == null)
				cb_getHapticDataLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHapticDataLength);
			return cb_getHapticDataLength;
		}

		/// <summary>
		/// Wraps the Java receiver and returns the managed property value to Java.
		/// </summary>
		static int n_GetHapticDataLength (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HapticDataLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getHapticDataLength.
		/// </summary>
		static IntPtr id_getHapticDataLength;
		public virtual unsafe int HapticDataLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getHapticDataLength' and count(parameter)=0]"
			[Register ("getHapticDataLength", "()I", "GetGetHapticDataLengthHandler")]
			get {
				if (id_getHapticDataLength == IntPtr.Zero)
					id_getHapticDataLength = JNIEnv.GetMethodID (class_ref, "getHapticDataLength", "()I");
				try {
					// Virtual or non-virtual dispatch depending on whether this is exactly the
					// bound type.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getHapticDataLength);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHapticDataLength", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden HapticDataStartByteOffset.
		/// </summary>
		static Delegate cb_getHapticDataStartByteOffset;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in HapticDataStartByteOffset's Register attribute.
		/// </summary>
		static Delegate GetGetHapticDataStartByteOffsetHandler ()
		{
			if (cb_getHapticDataStartByteOffset == null)
				cb_getHapticDataStartByteOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHapticDataStartByteOffset);
			return cb_getHapticDataStartByteOffset;
		}

		/// <summary>
		/// Bridge from Java getHapticDataStartByteOffset into the managed property.
		/// </summary>
		static int n_GetHapticDataStartByteOffset (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HapticDataStartByteOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getHapticDataStartByteOffset.
		/// </summary>
		static IntPtr id_getHapticDataStartByteOffset;
		public virtual unsafe int HapticDataStartByteOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getHapticDataStartByteOffset' and count(parameter)=0]"
			[Register ("getHapticDataStartByteOffset", "()I", "GetGetHapticDataStartByteOffsetHandler")]
			get {
				if (id_getHapticDataStartByteOffset == IntPtr.Zero)
					id_getHapticDataStartByteOffset = JNIEnv.GetMethodID (class_ref, "getHapticDataStartByteOffset", "()I");
				try {
					// For a subclass the non-virtual call runs the Java class's own getter, which
					// keeps a base call from re-entering the managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getHapticDataStartByteOffset);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHapticDataStartByteOffset", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden MajorVersion.
		/// </summary>
		static Delegate cb_getMajorVersion;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in MajorVersion's Register attribute.
		/// </summary>
		static Delegate GetGetMajorVersionHandler ()
		{
			if (cb_getMajorVersion == null)
				cb_getMajorVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMajorVersion);
			return cb_getMajorVersion;
		}

		/// <summary>
		/// Bridge from Java getMajorVersion into the managed property.
		/// </summary>
		static int n_GetMajorVersion (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MajorVersion;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getMajorVersion.
		/// </summary>
		static IntPtr id_getMajorVersion;
		public virtual unsafe int MajorVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getMajorVersion' and count(parameter)=0]"
			[Register ("getMajorVersion", "()I", "GetGetMajorVersionHandler")]
			get {
				if (id_getMajorVersion == IntPtr.Zero)
					id_getMajorVersion = JNIEnv.GetMethodID (class_ref, "getMajorVersion", "()I");
				try {
					// Same threshold check as every instance member in this class.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMajorVersion);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMajorVersion", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden MinorVersion.
		/// </summary>
		static Delegate cb_getMinorVersion;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in MinorVersion's Register attribute.
		/// </summary>
		static Delegate GetGetMinorVersionHandler ()
		{
			if (cb_getMinorVersion == null)
				cb_getMinorVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinorVersion);
			return cb_getMinorVersion;
		}

		/// <summary>
		/// Bridge from Java getMinorVersion into the managed property.
		/// </summary>
		static int n_GetMinorVersion (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinorVersion;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getMinorVersion.
		/// </summary>
		static IntPtr id_getMinorVersion;
		public virtual unsafe int MinorVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getMinorVersion' and count(parameter)=0]"
			[Register ("getMinorVersion", "()I", "GetGetMinorVersionHandler")]
			get {
				if (id_getMinorVersion == IntPtr.Zero)
					id_getMinorVersion = JNIEnv.GetMethodID (class_ref, "getMinorVersion", "()I");
				try {
					// Virtual call for the exact type, non-virtual call for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getMinorVersion);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinorVersion", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden NumberOfChannels.
		/// </summary>
		static Delegate cb_getNumberOfChannels;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in NumberOfChannels' Register attribute.
		/// </summary>
		static Delegate GetGetNumberOfChannelsHandler ()
		{
			if (cb_getNumberOfChannels == null)
				cb_getNumberOfChannels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumberOfChannels);
			return cb_getNumberOfChannels;
		}

		/// <summary>
		/// Bridge from Java getNumberOfChannels into the managed property.
		/// </summary>
		static int n_GetNumberOfChannels (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumberOfChannels;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getNumberOfChannels.
		/// </summary>
		static IntPtr id_getNumberOfChannels;
		public virtual unsafe int NumberOfChannels {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getNumberOfChannels' and count(parameter)=0]"
			[Register ("getNumberOfChannels", "()I", "GetGetNumberOfChannelsHandler")]
			get {
				if (id_getNumberOfChannels == IntPtr.Zero)
					id_getNumberOfChannels = JNIEnv.GetMethodID (class_ref, "getNumberOfChannels", "()I");
				try {
					// Returns the int straight from whichever Java call the threshold check
					// selects.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getNumberOfChannels);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumberOfChannels", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden SampleHertz.
		/// </summary>
		static Delegate cb_getSampleHertz;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SampleHertz's Register attribute.
		/// </summary>
		static Delegate GetGetSampleHertzHandler ()
		{
			if (cb_getSampleHertz == null)
				cb_getSampleHertz = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSampleHertz);
			return cb_getSampleHertz;
		}

		/// <summary>
		/// Bridge from Java getSampleHertz into the managed property.
		/// </summary>
		static int n_GetSampleHertz (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleHertz;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getSampleHertz.
		/// </summary>
		static IntPtr id_getSampleHertz;
		public virtual unsafe int SampleHertz {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getSampleHertz' and count(parameter)=0]"
			[Register ("getSampleHertz", "()I", "GetGetSampleHertzHandler")]
			get {
				if (id_getSampleHertz == IntPtr.Zero)
					id_getSampleHertz = JNIEnv.GetMethodID (class_ref, "getSampleHertz", "()I");
				try {
					// Same dispatch rule as the other getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getSampleHertz);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleHertz", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID of the static Java method B04210421042104210421С, resolved with
		/// GetStaticMethodID on the first call.
		/// </summary>
		static IntPtr id_b04210421042104210421С;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='b04210421042104210421С' and count(parameter)=0]"
		[Register ("b04210421042104210421С", "()I", "")]
		public static unsafe int B04210421042104210421С ()
		{
			// Static methods need no ThresholdType check because there is no instance to dispatch
			// on. The empty handler name in Register means managed code cannot override it.
			if (id_b04210421042104210421С == IntPtr.Zero)
				id_b04210421042104210421С = JNIEnv.GetStaticMethodID (class_ref, "b04210421042104210421С", "()I");
			try {
				// Calls the no-argument static Java method and returns its int result unchanged.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b04210421042104210421С);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the static Java method B0421СССС0421.
		/// </summary>
		static IntPtr id_b0421СССС0421;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='b0421СССС0421' and count(parameter)=0]"
		[Register ("b0421СССС0421", "()I", "")]
		public static unsafe int B0421СССС0421 ()
		{
			// Resolved once, then reused for every later call.
			if (id_b0421СССС0421 == IntPtr.Zero)
				id_b0421СССС0421 = JNIEnv.GetStaticMethodID (class_ref, "b0421СССС0421", "()I");
			try {
				// Static int call on the Java class with no arguments.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_b0421СССС0421);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the static Java method BСС042104210421С.
		/// </summary>
		static IntPtr id_bСС042104210421С;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='bСС042104210421С' and count(parameter)=0]"
		[Register ("bСС042104210421С", "()I", "")]
		public static unsafe int BСС042104210421С ()
		{
			// Looked up against the outer class's class_ref.
			if (id_bСС042104210421С == IntPtr.Zero)
				id_bСС042104210421С = JNIEnv.GetStaticMethodID (class_ref, "bСС042104210421С", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bСС042104210421С);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the static Java method BССССС0421.
		/// </summary>
		static IntPtr id_bССССС0421;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='bССССС0421' and count(parameter)=0]"
		[Register ("bССССС0421", "()I", "")]
		public static unsafe int BССССС0421 ()
		{
			// Resolved lazily like the other static method IDs.
			if (id_bССССС0421 == IntPtr.Zero)
				id_bССССС0421 = JNIEnv.GetStaticMethodID (class_ref, "bССССС0421", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_bССССС0421);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden DescribeContents, part of the
		/// Parcelable contract.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in DescribeContents' Register attribute.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Lets Java callers of describeContents reach a managed override on a subclass instance.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java describeContents.
		/// </summary>
		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {
				// Exact type calls describeContents virtually; subclasses call the Java
				// implementation non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden GetActuatorArray. The callback returns
		/// IntPtr because the Java result is an int[] reference.
		/// </summary>
		static Delegate cb_getActuatorArray;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetActuatorArray's Register attribute.
		/// </summary>
		static Delegate GetGetActuatorArrayHandler ()
		{
			if (cb_getActuatorArray == null)
				cb_getActuatorArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActuatorArray);
			return cb_getActuatorArray;
		}

		/// <summary>
		/// Bridge from Java getActuatorArray into the managed method.
		/// </summary>
		static IntPtr n_GetActuatorArray (IntPtr jnienv, IntPtr native__this)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray copies the managed array into a new Java int array and returns its
			// local reference to Java; later changes to the managed array do not reach that Java
			// copy.
			return JNIEnv.NewArray (__this.GetActuatorArray ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getActuatorArray.
		/// </summary>
		static IntPtr id_getActuatorArray;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='getActuatorArray' and count(parameter)=0]"
		[Register ("getActuatorArray", "()[I", "GetGetActuatorArrayHandler")]
		public virtual unsafe int[] GetActuatorArray ()
		{
			if (id_getActuatorArray == IntPtr.Zero)
				id_getActuatorArray = JNIEnv.GetMethodID (class_ref, "getActuatorArray", "()[I");
			try {

				// GetArray copies the Java int[] into a new managed int[] of element type
				// typeof(int), and TransferLocalRef frees the Java reference. Each call therefore
				// returns an independent copy, and editing it does not change the Java object.
				if (GetType () == ThresholdType)
					return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getActuatorArray), JniHandleOwnership.TransferLocalRef, typeof (int));
				else
					return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActuatorArray", "()[I")), JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into an overridden WriteToParcel. Its delegate type is an
		/// Action because the Java method returns void.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in WriteToParcel's Register attribute.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Callback for Java's writeToParcel on a managed subclass. It wraps the receiver and the
		/// Parcel without taking ownership of either borrowed reference.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			HapticFileInformation __this = global::Java.Lang.Object.GetObject<HapticFileInformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The cast keeps every flag bit as it is, including values the enum does not name.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			// Calls the virtual method, so a managed override does the writing.
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java writeToParcel(Parcel, int).
		/// </summary>
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				// Two JValues carry the Parcel handle and the flags as a plain int, in the order
				// set by the Java signature (Landroid/os/Parcel;I)V.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue ((int) p1);
				// Virtual call for the exact type, non-virtual call on ThresholdClass for
				// subclasses, both with the same argument array.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Builder binds the nested Java class. Its class reference and ID caches are separate from
		/// the outer class's, and each setter returns the Builder that Java hands back so calls can
		/// be chained.
		/// </summary>
		[global::Android.Runtime.Register ("com/immersion/hapticmediasdk/models/HapticFileInformation$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{

			/// <summary>
			/// Field-ID cache for the Builder's static int field B04210421С0421СС, resolved against
			/// the Builder's own class_ref.
			/// </summary>
			static IntPtr b04210421С0421СС_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/field[@name='b04210421С0421СС']"
			[Register ("b04210421С0421СС")]
			public static unsafe int B04210421С0421СС {
				// Reads the Java static field on every access; only the ID is cached.
				get {
					if (b04210421С0421СС_jfieldId == IntPtr.Zero)
						b04210421С0421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С0421СС", "I");
					return JNIEnv.GetStaticIntField (class_ref, b04210421С0421СС_jfieldId);
				}
				// Writes through JNI into the Builder class's static field, shared by all users.
				set {
					if (b04210421С0421СС_jfieldId == IntPtr.Zero)
						b04210421С0421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b04210421С0421СС", "I");
					try {
						JNIEnv.SetStaticField (class_ref, b04210421С0421СС_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field-ID cache for the static int field B0421С04210421СС.
			/// </summary>
			static IntPtr b0421С04210421СС_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/field[@name='b0421С04210421СС']"
			[Register ("b0421С04210421СС")]
			public static unsafe int B0421С04210421СС {
				// Live read of the Java value through the cached ID.
				get {
					if (b0421С04210421СС_jfieldId == IntPtr.Zero)
						b0421С04210421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421С04210421СС", "I");
					return JNIEnv.GetStaticIntField (class_ref, b0421С04210421СС_jfieldId);
				}
				// Resolves the ID if the setter runs first, then writes the value.
				set {
					if (b0421С04210421СС_jfieldId == IntPtr.Zero)
						b0421С04210421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "b0421С04210421СС", "I");
					try {
						JNIEnv.SetStaticField (class_ref, b0421С04210421СС_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field-ID cache for the static int field BС0421С0421СС.
			/// </summary>
			static IntPtr bС0421С0421СС_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/field[@name='bС0421С0421СС']"
			[Register ("bС0421С0421СС")]
			public static unsafe int BС0421С0421СС {
				// Each read is a JNI round trip to the Builder class.
				get {
					if (bС0421С0421СС_jfieldId == IntPtr.Zero)
						bС0421С0421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421С0421СС", "I");
					return JNIEnv.GetStaticIntField (class_ref, bС0421С0421СС_jfieldId);
				}
				// The new value is visible to Java code at once.
				set {
					if (bС0421С0421СС_jfieldId == IntPtr.Zero)
						bС0421С0421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bС0421С0421СС", "I");
					try {
						JNIEnv.SetStaticField (class_ref, bС0421С0421СС_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Field-ID cache for the static int field BСС04210421СС.
			/// </summary>
			static IntPtr bСС04210421СС_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/field[@name='bСС04210421СС']"
			[Register ("bСС04210421СС")]
			public static unsafe int BСС04210421СС {
				// Reads the current Java value.
				get {
					if (bСС04210421СС_jfieldId == IntPtr.Zero)
						bСС04210421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bСС04210421СС", "I");
					return JNIEnv.GetStaticIntField (class_ref, bСС04210421СС_jfieldId);
				}
				// Stores the value into the Java static field.
				set {
					if (bСС04210421СС_jfieldId == IntPtr.Zero)
						bСС04210421СС_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "bСС04210421СС", "I");
					try {
						JNIEnv.SetStaticField (class_ref, bСС04210421СС_jfieldId, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// The Builder's own class handle. Inside Builder, class_ref means the nested Java
			/// class, so every static field, method and constructor here resolves against it rather
			/// than the outer class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The nested Java class name uses the $ separator that JNI expects for inner
					// classes.
					return JNIEnv.FindClass ("com/immersion/hapticmediasdk/models/HapticFileInformation$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Target class for the Builder's non-virtual calls from managed subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() to choose virtual or non-virtual dispatch in the Builder's
			/// setters and Build.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (HapticFileInformation.Builder); }
			}

			/// <summary>
			/// Wraps an existing Java Builder; transfer decides whether this wrapper owns
			/// javaReference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate from the outer class's id_ctor: the nested class declares its own static
			/// field with the same name.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/constructor[@name='HapticFileInformation.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java Builder is already attached to this peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass of Builder gets a Java object of its own Java type,
					// created by runtime type and signature.
					if (GetType () != typeof (HapticFileInformation.Builder)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}
					// Exact type: resolve the nested class's no-argument constructor once, then
					// allocate and initialise.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID of the Builder's static method B0421042104210421СС.
			/// </summary>
			static IntPtr id_b0421042104210421СС;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='b0421042104210421СС' and count(parameter)=0]"
			[Register ("b0421042104210421СС", "()I", "")]
			public static unsafe int B0421042104210421СС ()
			{
				// Static call without a threshold check; not overridable from managed code.
				if (id_b0421042104210421СС == IntPtr.Zero)
					id_b0421042104210421СС = JNIEnv.GetStaticMethodID (class_ref, "b0421042104210421СС", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_b0421042104210421СС);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID of the Builder's static method B0421С0421С0421С.
			/// </summary>
			static IntPtr id_b0421С0421С0421С;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='b0421С0421С0421С' and count(parameter)=0]"
			[Register ("b0421С0421С0421С", "()I", "")]
			public static unsafe int B0421С0421С0421С ()
			{
				// Resolved lazily against the Builder's class_ref.
				if (id_b0421С0421С0421С == IntPtr.Zero)
					id_b0421С0421С0421С = JNIEnv.GetStaticMethodID (class_ref, "b0421С0421С0421С", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_b0421С0421С0421С);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden Build.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in Build's Register attribute.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Bridge from Java build() into the managed Build on a subclass instance.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle turns the managed result into a new local reference to its Java
				// peer, which Java receives as the return value.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java build().
			/// </summary>
			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;", "GetBuildHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;");
				try {

					// The Java call returns a local reference to the built object. GetObject wraps
					// it as HapticFileInformation, and TransferLocalRef releases that local
					// reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/immersion/hapticmediasdk/models/HapticFileInformation;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID of the Builder's static method BС042104210421СС.
			/// </summary>
			static IntPtr id_bС042104210421СС;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='bС042104210421СС' and count(parameter)=0]"
			[Register ("bС042104210421СС", "()I", "")]
			public static unsafe int BС042104210421СС ()
			{
				// Static int call with no arguments, resolved once.
				if (id_bС042104210421СС == IntPtr.Zero)
					id_bС042104210421СС = JNIEnv.GetStaticMethodID (class_ref, "bС042104210421СС", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_bС042104210421СС);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID of the Builder's static method BСС0421С0421С.
			/// </summary>
			static IntPtr id_bСС0421С0421С;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='bСС0421С0421С' and count(parameter)=0]"
			[Register ("bСС0421С0421С", "()I", "")]
			public static unsafe int BСС0421С0421С ()
			{
				// Looked up on the first call and reused.
				if (id_bСС0421С0421С == IntPtr.Zero)
					id_bСС0421С0421С = JNIEnv.GetStaticMethodID (class_ref, "bСС0421С0421С", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_bСС0421С0421С);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetActuatorArray.
			/// </summary>
			static Delegate cb_setActuatorArray_arrayI;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetActuatorArray's Register attribute.
			/// </summary>
			static Delegate GetSetActuatorArray_arrayIHandler ()
			{
				if (cb_setActuatorArray_arrayI == null)
					cb_setActuatorArray_arrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetActuatorArray_arrayI);
				return cb_setActuatorArray_arrayI;
			}

			/// <summary>
			/// Java-to-managed bridge that must keep the array in sync both ways, because the
			/// managed override works on a copy.
			/// </summary>
			static IntPtr n_SetActuatorArray_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray with DoNotTransfer copies the Java array into a managed int[] while
				// leaving the caller's reference alone.
				int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetActuatorArray (p0));
				// After the managed override returns, any changes it made to p0 are copied back
				// into the Java array so the Java caller sees them. The step is skipped when p0 is
				// null.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				// Returns the local reference to the Builder that the managed method produced.
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setActuatorArray(int[]).
			/// </summary>
			static IntPtr id_setActuatorArray_arrayI;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setActuatorArray' and count(parameter)=1 and parameter[1][@type='int[]']]"
			[Register ("setActuatorArray", "([I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetActuatorArray_arrayIHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetActuatorArray (int[] p0)
			{
				if (id_setActuatorArray_arrayI == IntPtr.Zero)
					id_setActuatorArray_arrayI = JNIEnv.GetMethodID (class_ref, "setActuatorArray", "([I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				// NewArray makes a Java copy of p0 for the call. The copy is released only in the
				// finally block, after its contents have been copied back.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					// The Java array reference is the single argument.
					__args [0] = new JValue (native_p0);

					global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder __ret;
					// Same dispatch rule as the other members; the returned Builder reference is
					// wrapped and its local reference released.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setActuatorArray_arrayI, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActuatorArray", "([I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// In the finally block, so it runs even if the Java call throws. The Java
					// array's contents are copied back into p0, then the local reference is
					// deleted; both steps are skipped when p0 is null. For p0 = {1, 2}, if Java
					// sets element 0 to 5, the caller's p0 holds {5, 2} afterwards.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetBitsPerSample.
			/// </summary>
			static Delegate cb_setBitsPerSample_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetBitsPerSample's Register attribute.
			/// </summary>
			static Delegate GetSetBitsPerSample_IHandler ()
			{
				if (cb_setBitsPerSample_I == null)
					cb_setBitsPerSample_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetBitsPerSample_I);
				return cb_setBitsPerSample_I;
			}

			/// <summary>
			/// Bridge from Java setBitsPerSample; the int arrives as a plain value, so only the
			/// result needs converting.
			/// </summary>
			static IntPtr n_SetBitsPerSample_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives Java a local reference to the returned Builder's peer.
				return JNIEnv.ToLocalJniHandle (__this.SetBitsPerSample (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setBitsPerSample(int).
			/// </summary>
			static IntPtr id_setBitsPerSample_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setBitsPerSample' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBitsPerSample", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetBitsPerSample_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetBitsPerSample (int p0)
			{
				if (id_setBitsPerSample_I == IntPtr.Zero)
					id_setBitsPerSample_I = JNIEnv.GetMethodID (class_ref, "setBitsPerSample", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// A single primitive argument is passed as one JValue, with no array
					// allocation. The returned Builder allows chains such as new
					// Builder().SetBitsPerSample(16).SetNumberOfChannels(2).Build().
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBitsPerSample_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBitsPerSample", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetCompressionScheme.
			/// </summary>
			static Delegate cb_setCompressionScheme_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetCompressionScheme's Register attribute.
			/// </summary>
			static Delegate GetSetCompressionScheme_IHandler ()
			{
				if (cb_setCompressionScheme_I == null)
					cb_setCompressionScheme_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetCompressionScheme_I);
				return cb_setCompressionScheme_I;
			}

			/// <summary>
			/// Bridge from Java setCompressionScheme into the managed setter.
			/// </summary>
			static IntPtr n_SetCompressionScheme_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetCompressionScheme (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setCompressionScheme(int).
			/// </summary>
			static IntPtr id_setCompressionScheme_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setCompressionScheme' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCompressionScheme", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetCompressionScheme_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetCompressionScheme (int p0)
			{
				if (id_setCompressionScheme_I == IntPtr.Zero)
					id_setCompressionScheme_I = JNIEnv.GetMethodID (class_ref, "setCompressionScheme", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Passes p0 as one JValue and wraps the Builder that Java returns.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setCompressionScheme_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCompressionScheme", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetEncoding.
			/// </summary>
			static Delegate cb_setEncoding_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetEncoding's Register attribute.
			/// </summary>
			static Delegate GetSetEncoding_IHandler ()
			{
				if (cb_setEncoding_I == null)
					cb_setEncoding_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetEncoding_I);
				return cb_setEncoding_I;
			}

			/// <summary>
			/// Bridge from Java setEncoding into the managed setter.
			/// </summary>
			static IntPtr n_SetEncoding_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetEncoding (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setEncoding(int).
			/// </summary>
			static IntPtr id_setEncoding_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setEncoding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setEncoding", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetEncoding_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetEncoding (int p0)
			{
				if (id_setEncoding_I == IntPtr.Zero)
					id_setEncoding_I = JNIEnv.GetMethodID (class_ref, "setEncoding", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Virtual call for the exact Builder type, non-virtual for subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setEncoding_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEncoding", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetFilePath.
			/// </summary>
			static Delegate cb_setFilePath_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetFilePath's Register attribute.
			/// </summary>
			static Delegate GetSetFilePath_Ljava_lang_String_Handler ()
			{
				if (cb_setFilePath_Ljava_lang_String_ == null)
					cb_setFilePath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFilePath_Ljava_lang_String_);
				return cb_setFilePath_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridge from Java setFilePath; the string argument needs converting before the
			/// managed setter runs.
			/// </summary>
			static IntPtr n_SetFilePath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString with DoNotTransfer converts the Java string to a managed one without
				// releasing the caller's reference.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFilePath (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setFilePath(String).
			/// </summary>
			static IntPtr id_setFilePath_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setFilePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setFilePath", "(Ljava/lang/String;)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetFilePath_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetFilePath (string p0)
			{
				if (id_setFilePath_Ljava_lang_String_ == IntPtr.Zero)
					id_setFilePath_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setFilePath", "(Ljava/lang/String;)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				// NewString creates a local Java string from p0 for the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder __ret;
					// The string reference is passed in a one-element JValue array; the returned
					// Builder is wrapped and its local reference released.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setFilePath_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFilePath", "(Ljava/lang/String;)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Released unconditionally, even if the call throws. Java strings are
					// immutable, so unlike the actuator array there is nothing to copy back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetHapticDataLength.
			/// </summary>
			static Delegate cb_setHapticDataLength_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetHapticDataLength's Register attribute.
			/// </summary>
			static Delegate GetSetHapticDataLength_IHandler ()
			{
				if (cb_setHapticDataLength_I == null)
					cb_setHapticDataLength_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetHapticDataLength_I);
				return cb_setHapticDataLength_I;
			}

			/// <summary>
			/// Bridge from Java setHapticDataLength into the managed setter.
			/// </summary>
			static IntPtr n_SetHapticDataLength_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetHapticDataLength (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setHapticDataLength(int).
			/// </summary>
			static IntPtr id_setHapticDataLength_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setHapticDataLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHapticDataLength", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetHapticDataLength_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetHapticDataLength (int p0)
			{
				if (id_setHapticDataLength_I == IntPtr.Zero)
					id_setHapticDataLength_I = JNIEnv.GetMethodID (class_ref, "setHapticDataLength", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Same single-JValue call and Builder wrapping as the other int setters.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setHapticDataLength_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHapticDataLength", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetHapticDataStartByteOffset.
			/// </summary>
			static Delegate cb_setHapticDataStartByteOffset_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetHapticDataStartByteOffset's Register attribute.
			/// </summary>
			static Delegate GetSetHapticDataStartByteOffset_IHandler ()
			{
				if (cb_setHapticDataStartByteOffset_I == null)
					cb_setHapticDataStartByteOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetHapticDataStartByteOffset_I);
				return cb_setHapticDataStartByteOffset_I;
			}

			/// <summary>
			/// Bridge from Java setHapticDataStartByteOffset into the managed setter.
			/// </summary>
			static IntPtr n_SetHapticDataStartByteOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetHapticDataStartByteOffset (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setHapticDataStartByteOffset(int).
			/// </summary>
			static IntPtr id_setHapticDataStartByteOffset_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setHapticDataStartByteOffset' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHapticDataStartByteOffset", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetHapticDataStartByteOffset_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetHapticDataStartByteOffset (int p0)
			{
				if (id_setHapticDataStartByteOffset_I == IntPtr.Zero)
					id_setHapticDataStartByteOffset_I = JNIEnv.GetMethodID (class_ref, "setHapticDataStartByteOffset", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Dispatch follows the threshold check; the result is the Builder returned by
					// Java.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setHapticDataStartByteOffset_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHapticDataStartByteOffset", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetMajorVersion.
			/// </summary>
			static Delegate cb_setMajorVersion_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetMajorVersion's Register attribute.
			/// </summary>
			static Delegate GetSetMajorVersion_IHandler ()
			{
				if (cb_setMajorVersion_I == null)
					cb_setMajorVersion_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMajorVersion_I);
				return cb_setMajorVersion_I;
			}

			/// <summary>
			/// Bridge from Java setMajorVersion into the managed setter.
			/// </summary>
			static IntPtr n_SetMajorVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMajorVersion (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setMajorVersion(int).
			/// </summary>
			static IntPtr id_setMajorVersion_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setMajorVersion' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMajorVersion", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetMajorVersion_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetMajorVersion (int p0)
			{
				if (id_setMajorVersion_I == IntPtr.Zero)
					id_setMajorVersion_I = JNIEnv.GetMethodID (class_ref, "setMajorVersion", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Virtual call for the exact type, non-virtual for subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMajorVersion_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMajorVersion", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetMinorVersion.
			/// </summary>
			static Delegate cb_setMinorVersion_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetMinorVersion's Register attribute.
			/// </summary>
			static Delegate GetSetMinorVersion_IHandler ()
			{
				if (cb_setMinorVersion_I == null)
					cb_setMinorVersion_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMinorVersion_I);
				return cb_setMinorVersion_I;
			}

			/// <summary>
			/// Bridge from Java setMinorVersion into the managed setter.
			/// </summary>
			static IntPtr n_SetMinorVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMinorVersion (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setMinorVersion(int).
			/// </summary>
			static IntPtr id_setMinorVersion_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setMinorVersion' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMinorVersion", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetMinorVersion_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetMinorVersion (int p0)
			{
				if (id_setMinorVersion_I == IntPtr.Zero)
					id_setMinorVersion_I = JNIEnv.GetMethodID (class_ref, "setMinorVersion", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Passes the int and wraps the returned Builder.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMinorVersion_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinorVersion", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetNumberOfChannels.
			/// </summary>
			static Delegate cb_setNumberOfChannels_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetNumberOfChannels' Register attribute.
			/// </summary>
			static Delegate GetSetNumberOfChannels_IHandler ()
			{
				if (cb_setNumberOfChannels_I == null)
					cb_setNumberOfChannels_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetNumberOfChannels_I);
				return cb_setNumberOfChannels_I;
			}

			/// <summary>
			/// Bridge from Java setNumberOfChannels into the managed setter.
			/// </summary>
			static IntPtr n_SetNumberOfChannels_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetNumberOfChannels (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setNumberOfChannels(int).
			/// </summary>
			static IntPtr id_setNumberOfChannels_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setNumberOfChannels' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberOfChannels", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetNumberOfChannels_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetNumberOfChannels (int p0)
			{
				if (id_setNumberOfChannels_I == IntPtr.Zero)
					id_setNumberOfChannels_I = JNIEnv.GetMethodID (class_ref, "setNumberOfChannels", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Same dispatch and wrapping as the other setters.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setNumberOfChannels_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNumberOfChannels", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetSampleHertz.
			/// </summary>
			static Delegate cb_setSampleHertz_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetSampleHertz's Register attribute.
			/// </summary>
			static Delegate GetSetSampleHertz_IHandler ()
			{
				if (cb_setSampleHertz_I == null)
					cb_setSampleHertz_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSampleHertz_I);
				return cb_setSampleHertz_I;
			}

			/// <summary>
			/// Bridge from Java setSampleHertz into the managed setter.
			/// </summary>
			static IntPtr n_SetSampleHertz_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSampleHertz (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setSampleHertz(int).
			/// </summary>
			static IntPtr id_setSampleHertz_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setSampleHertz' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleHertz", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetSampleHertz_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetSampleHertz (int p0)
			{
				if (id_setSampleHertz_I == IntPtr.Zero)
					id_setSampleHertz_I = JNIEnv.GetMethodID (class_ref, "setSampleHertz", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Virtual call for the exact type, non-virtual for subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setSampleHertz_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleHertz", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into an overridden SetTotalFileLength.
			/// </summary>
			static Delegate cb_setTotalFileLength_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler named in SetTotalFileLength's Register attribute.
			/// </summary>
			static Delegate GetSetTotalFileLength_IHandler ()
			{
				if (cb_setTotalFileLength_I == null)
					cb_setTotalFileLength_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTotalFileLength_I);
				return cb_setTotalFileLength_I;
			}

			/// <summary>
			/// Bridge from Java setTotalFileLength into the managed setter.
			/// </summary>
			static IntPtr n_SetTotalFileLength_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				HapticFileInformation.Builder __this = global::Java.Lang.Object.GetObject<HapticFileInformation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTotalFileLength (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of Java setTotalFileLength(int).
			/// </summary>
			static IntPtr id_setTotalFileLength_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.immersion.hapticmediasdk.models']/class[@name='HapticFileInformation.Builder']/method[@name='setTotalFileLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTotalFileLength", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;", "GetSetTotalFileLength_IHandler")]
			public virtual unsafe global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder SetTotalFileLength (int p0)
			{
				if (id_setTotalFileLength_I == IntPtr.Zero)
					id_setTotalFileLength_I = JNIEnv.GetMethodID (class_ref, "setTotalFileLength", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;");
				try {

					// Passes the int as one JValue and wraps the returned Builder, ready for
					// further chaining or Build.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setTotalFileLength_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Immersion.Hapticmediasdk.Models.HapticFileInformation.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotalFileLength", "(I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
