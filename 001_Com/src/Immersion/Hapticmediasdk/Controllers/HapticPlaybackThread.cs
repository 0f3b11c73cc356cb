/*
 * Wraps the Java HapticPlaybackThread class for managed code, so C# can construct it, read and
 * write its Java fields and call its methods over JNI. The property and method wrappers share one
 * lazy pattern: the class reference, field IDs and method IDs are looked up on first use and kept
 * in static fields for later calls. Instance methods make an ordinary virtual Java call when the
 * runtime type is exactly this class, and a nonvirtual call otherwise, so a managed subclass whose
 * override calls base does not loop back into itself. When Java calls an overridable method on an
 * object whose managed type overrides it, the delegate named in the Register attribute routes the
 * call through the matching n_ method to the managed virtual member.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.App;
using Android.Hardware;
using Com.Immersion.Hapticmediasdk.Utils;

namespace Com.Immersion.Hapticmediasdk.Controllers
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java wrapper class for this type, because the
	/// Java class it binds already exists; managed subclasses still get their own wrappers.
	/// </summary>
	[Register("com/immersion/hapticmediasdk/controllers/HapticPlaybackThread", DoNotGenerateAcw = true)]
	public class HapticPlaybackThread : Java.Lang.Thread
	{
		/// <summary>
		/// Shared by both creation paths in the public constructor and by the cached constructor
		/// ID, so it must keep matching the Java constructor: Context, String, Handler, boolean,
		/// RuntimeInfo, returning void.
		/// </summary>
		private const string ConstructorSignature = "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Handler;ZLcom/immersion/hapticmediasdk/utils/RuntimeInfo;)V";

		/// <summary>
		/// These are C# constants, so their values are compiled into any caller; changing one here
		/// does not change the Java field registered under the matching name, and the two must be
		/// kept equal by hand.
		/// </summary>
		[Register("HAPTIC_BYTES_AVAILABLE_TO_DOWNLOAD")]
		public const int HapticBytesAvailableToDownload = 3;
		[Register("HAPTIC_DOWNLOAD_ERROR")]
		public const int HapticDownloadError = 8;
		[Register("HAPTIC_DOWNLOAD_EXCEPTION_KEY")]
		public const string HapticDownloadExceptionKey = "haptic_download_exception";
		[Register("HAPTIC_PAUSE_PLAYBACK")]
		public const int HapticPausePlayback = 5;
		[Register("HAPTIC_PLAYBACK_FOR_TIME_CODE")]
		public const int HapticPlaybackForTimeCode = 2;
		[Register("HAPTIC_PLAYBACK_IS_READY")]
		public const int HapticPlaybackIsReady = 6;
		[Register("HAPTIC_QUIT_PLAYBACK")]
		public const int HapticQuitPlayback = 9;
		[Register("HAPTIC_SET_BUFFERING_POSITION")]
		public const int HapticSetBufferingPosition = 1;
		[Register("HAPTIC_STOP_PLAYBACK")]
		public const int HapticStopPlayback = 4;
		[Register("PAUSE_AV_FOR_HAPTIC_BUFFERING")]
		public const int PauseAvForHapticBuffering = 7;

		/// <summary>
		/// Field IDs for the seven bound Java fields; each stays zero until its property is first
		/// read or written, and then holds the ID for all later calls.
		/// </summary>
		private static IntPtr b0427042704270427ЧЧ_jfieldId;
		private static IntPtr b0427Ч0427Ч0427Ч_jfieldId;
		private static IntPtr b044404440444фф0444_jfieldId;
		private static IntPtr bЧ042704270427ЧЧ_jfieldId;
		private static IntPtr bЧЧЧЧ0427Ч_jfieldId;
		private static IntPtr bф04440444фф0444_jfieldId;
		private static IntPtr bффф0444ф0444_jfieldId;

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first use of class_ref and reused afterwards, so the
		/// Java class is only searched for once.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Method IDs stay zero until first use; each cb_ delegate is created once by its
		/// Get...Handler method and kept here so that one instance serves every Java-to-managed
		/// call.
		/// </summary>
		private static IntPtr id_ctor;
		private static Delegate cb_getHandler;
		private static IntPtr id_getHandler;
		private static Delegate cb_isStarted;
		private static IntPtr id_isStarted;
		private static Delegate cb_isStopped;
		private static IntPtr id_isStopped;
		/// <summary>
		/// These four IDs belong to static Java methods, which cannot be overridden, so no callback
		/// delegate is paired with them.
		/// </summary>
		private static IntPtr id_b04270427Ч04270427Ч;
		private static IntPtr id_b0427ЧЧЧ0427Ч;
		private static IntPtr id_bЧ0427Ч04270427Ч;
		private static IntPtr id_bЧЧ0427Ч0427Ч;
		private static Delegate cb_pauseHapticPlayback;
		private static IntPtr id_pauseHapticPlayback;
		private static Delegate cb_playHapticForPlaybackPosition_IJ;
		private static IntPtr id_playHapticForPlaybackPosition_IJ;
		private static Delegate cb_prepareHapticPlayback_II;
		private static IntPtr id_prepareHapticPlayback_II;
		private static Delegate cb_quitHapticPlayback;
		private static IntPtr id_quitHapticPlayback;
		private static Delegate cb_removePlaybackCallbacks;
		private static IntPtr id_removePlaybackCallbacks;
		private static Delegate cb_stopHapticPlayback;
		private static IntPtr id_stopHapticPlayback;
		private static Delegate cb_syncUpdate_IJ;
		private static IntPtr id_syncUpdate_IJ;

		/// <summary>
		/// Reads and writes a static int field of the Java class, so every instance in the process
		/// sees the same value; no object handle is needed.
		/// </summary>
		[Register("b0427042704270427ЧЧ")]
		public static int B0427042704270427ЧЧ
		{
			get
			{
				// Either accessor may be the first to run, so each one fills the shared field ID
				// if it is still zero before using it.
				if (b0427042704270427ЧЧ_jfieldId == IntPtr.Zero)
					b0427042704270427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0427042704270427ЧЧ", "I");
				return JNIEnv.GetStaticIntField(class_ref, b0427042704270427ЧЧ_jfieldId);
			}
			set
			{
				if (b0427042704270427ЧЧ_jfieldId == IntPtr.Zero)
					b0427042704270427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0427042704270427ЧЧ", "I");
				JNIEnv.SetStaticField(class_ref, b0427042704270427ЧЧ_jfieldId, value);
			}
		}

		[Register("b0427Ч0427Ч0427Ч")]
		public static int B0427Ч0427Ч0427Ч
		{
			get
			{
				if (b0427Ч0427Ч0427Ч_jfieldId == IntPtr.Zero)
					b0427Ч0427Ч0427Ч_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0427Ч0427Ч0427Ч", "I");
				return JNIEnv.GetStaticIntField(class_ref, b0427Ч0427Ч0427Ч_jfieldId);
			}
			set
			{
				if (b0427Ч0427Ч0427Ч_jfieldId == IntPtr.Zero)
					b0427Ч0427Ч0427Ч_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "b0427Ч0427Ч0427Ч", "I");
				JNIEnv.SetStaticField(class_ref, b0427Ч0427Ч0427Ч_jfieldId, value);
			}
		}

		/// <summary>
		/// Unlike the static ints, this bool field lives on the Java object, so it reads through
		/// Handle and needs a live Java peer.
		/// </summary>
		[Register("b044404440444фф0444")]
		public bool B044404440444фф0444
		{
			get
			{
				if (b044404440444фф0444_jfieldId == IntPtr.Zero)
					b044404440444фф0444_jfieldId = JNIEnv.GetFieldID(class_ref, "b044404440444фф0444", "Z");
				return JNIEnv.GetBooleanField(Handle, b044404440444фф0444_jfieldId);
			}
			set
			{
				if (b044404440444фф0444_jfieldId == IntPtr.Zero)
					b044404440444фф0444_jfieldId = JNIEnv.GetFieldID(class_ref, "b044404440444фф0444", "Z");
				JNIEnv.SetField(Handle, b044404440444фф0444_jfieldId, value);
			}
		}

		[Register("bЧ042704270427ЧЧ")]
		public static int BЧ042704270427ЧЧ
		{
			get
			{
				if (bЧ042704270427ЧЧ_jfieldId == IntPtr.Zero)
					bЧ042704270427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bЧ042704270427ЧЧ", "I");
				return JNIEnv.GetStaticIntField(class_ref, bЧ042704270427ЧЧ_jfieldId);
			}
			set
			{
				if (bЧ042704270427ЧЧ_jfieldId == IntPtr.Zero)
					bЧ042704270427ЧЧ_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bЧ042704270427ЧЧ", "I");
				JNIEnv.SetStaticField(class_ref, bЧ042704270427ЧЧ_jfieldId, value);
			}
		}

		[Register("bЧЧЧЧ0427Ч")]
		public static int BЧЧЧЧ0427Ч
		{
			get
			{
				if (bЧЧЧЧ0427Ч_jfieldId == IntPtr.Zero)
					bЧЧЧЧ0427Ч_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bЧЧЧЧ0427Ч", "I");
				return JNIEnv.GetStaticIntField(class_ref, bЧЧЧЧ0427Ч_jfieldId);
			}
			set
			{
				if (bЧЧЧЧ0427Ч_jfieldId == IntPtr.Zero)
					bЧЧЧЧ0427Ч_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "bЧЧЧЧ0427Ч", "I");
				JNIEnv.SetStaticField(class_ref, bЧЧЧЧ0427Ч_jfieldId, value);
			}
		}

		/// <summary>
		/// Holds a Context on the Java object; reading wraps the returned reference, writing stores
		/// the Java side of the given managed object.
		/// </summary>
		[Register("bф04440444фф0444")]
		public Context Bф04440444фф0444
		{
			get
			{
				if (bф04440444фф0444_jfieldId == IntPtr.Zero)
					bф04440444фф0444_jfieldId = JNIEnv.GetFieldID(class_ref, "bф04440444фф0444", "Landroid/content/Context;");
				// The reference from GetObjectField is a new local reference, and TransferLocalRef
				// hands it to the wrapper so it is released there rather than leaked.
				return Java.Lang.Object.GetObject<Context>(JNIEnv.GetObjectField(Handle, bф04440444фф0444_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (bф04440444фф0444_jfieldId == IntPtr.Zero)
					bф04440444фф0444_jfieldId = JNIEnv.GetFieldID(class_ref, "bф04440444фф0444", "Landroid/content/Context;");
				// The local reference made here is only needed for the SetField call; the Java
				// field keeps the object alive after it is deleted in the finally block, which
				// runs even if SetField throws.
				IntPtr valueHandle = JNIEnv.ToLocalJniHandle(value);
				try
				{
					JNIEnv.SetField(Handle, bф04440444фф0444_jfieldId, valueHandle);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(valueHandle);
				}
			}
		}

		[Register("bффф0444ф0444")]
		public bool Bффф0444ф0444
		{
			get
			{
				if (bффф0444ф0444_jfieldId == IntPtr.Zero)
					bффф0444ф0444_jfieldId = JNIEnv.GetFieldID(class_ref, "bффф0444ф0444", "Z");
				return JNIEnv.GetBooleanField(Handle, bффф0444ф0444_jfieldId);
			}
			set
			{
				if (bффф0444ф0444_jfieldId == IntPtr.Zero)
					bффф0444ф0444_jfieldId = JNIEnv.GetFieldID(class_ref, "bффф0444ф0444", "Z");
				JNIEnv.SetField(Handle, bффф0444ф0444_jfieldId, value);
			}
		}

		/// <summary>
		/// Every static and instance wrapper resolves field and method IDs against this reference.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass("com/immersion/hapticmediasdk/controllers/HapticPlaybackThread", ref java_class_handle); }
		}

		/// <summary>
		/// Compared with GetType in each instance wrapper to choose between a virtual and a
		/// nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(HapticPlaybackThread); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, such as one returned from
		/// a Java call; it creates no new Java instance.
		/// </summary>
		protected HapticPlaybackThread(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object and binds it to this managed instance; p1 is passed to Java as a
		/// String.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Handler;ZLcom/immersion/hapticmediasdk/utils/RuntimeInfo;)V", "")]
		public unsafe HapticPlaybackThread(Context p0, string p1, Handler p2, bool p3, RuntimeInfo p4)
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java side already created this object and set the handle,
			// so making a second Java instance would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference that must outlive both create calls below and
			// is deleted in the finally block once construction ends or fails.
			IntPtr nameHandle = JNIEnv.NewString(p1);
			try
			{
				// Arguments are placed in the same order as the constructor signature; stack
				// memory is enough because the array is only used during the create calls.
				JValue* args = stackalloc JValue[5];
				args[0] = new JValue(p0);
				args[1] = new JValue(nameHandle);
				args[2] = new JValue(p2);
				args[3] = new JValue(p3);
				args[4] = new JValue(p4);
				// For a managed subclass, the instance is created from that subclass's own Java
				// wrapper class, so Java calls on the object can reach the managed overrides.
				if (GetType() != typeof(HapticPlaybackThread))
				{
					SetHandle(JNIEnv.StartCreateInstance(GetType(), ConstructorSignature, args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance(Handle, ConstructorSignature, args);
					return;
				}
				// Only an exact HapticPlaybackThread uses the cached constructor ID on the bound
				// Java class itself.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", ConstructorSignature);
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nameHandle);
			}
		}

		/// <summary>
		/// The runtime calls this when it registers a managed override of getHandler; caching the
		/// delegate means one wrapper is built however many subclasses register.
		/// </summary>
		private static Delegate GetGetHandlerHandler()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetHandler));
			return cb_getHandler;
		}

		/// <summary>
		/// Entry point for Java calls to getHandler; native__this is borrowed, hence DoNotTransfer,
		/// and the result is returned as a local reference for Java to take over.
		/// </summary>
		private static IntPtr n_GetHandler(IntPtr jnienv, IntPtr native__this)
		{
			HapticPlaybackThread thread = Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(thread.Handler);
		}

		/// <summary>
		/// Returns the Handler held by the Java thread, wrapped as a managed Handler.
		/// </summary>
		public virtual Handler Handler
		{
			[Register("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
			get
			{
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID(class_ref, "getHandler", "()Landroid/os/Handler;");
				// The exact class makes a normal virtual call; a subclass takes the nonvirtual
				// branch so Java's implementation runs instead of dispatching back to the managed
				// override.
				if (GetType() == ThresholdType)
					return Java.Lang.Object.GetObject<Handler>(JNIEnv.CallObjectMethod(Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
				// On this branch the method ID is looked up on every call rather than taken from
				// id_getHandler.
				return Java.Lang.Object.GetObject<Handler>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getHandler", "()Landroid/os/Handler;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetIsStartedHandler()
		{
			if (cb_isStarted == null)
				cb_isStarted = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsStarted));
			return cb_isStarted;
		}

		private static bool n_IsStarted(IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsStarted;
		}

		/// <summary>
		/// Reports the result of the Java isStarted method; it follows the same dispatch and
		/// callback pattern as Handler.
		/// </summary>
		public virtual bool IsStarted
		{
			[Register("isStarted", "()Z", "GetIsStartedHandler")]
			get
			{
				if (id_isStarted == IntPtr.Zero)
					id_isStarted = JNIEnv.GetMethodID(class_ref, "isStarted", "()Z");
				if (GetType() == ThresholdType)
					return JNIEnv.CallBooleanMethod(Handle, id_isStarted);
				return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isStarted", "()Z"));
			}
		}

		private static Delegate GetIsStoppedHandler()
		{
			if (cb_isStopped == null)
				cb_isStopped = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsStopped));
			return cb_isStopped;
		}

		private static bool n_IsStopped(IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsStopped;
		}

		/// <summary>
		/// Reports the result of the Java isStopped method, with the same virtual or nonvirtual
		/// choice as IsStarted.
		/// </summary>
		public virtual bool IsStopped
		{
			[Register("isStopped", "()Z", "GetIsStoppedHandler")]
			get
			{
				if (id_isStopped == IntPtr.Zero)
					id_isStopped = JNIEnv.GetMethodID(class_ref, "isStopped", "()Z");
				if (GetType() == ThresholdType)
					return JNIEnv.CallBooleanMethod(Handle, id_isStopped);
				return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isStopped", "()Z"));
			}
		}

		/// <summary>
		/// This static method and the three after it call static Java methods that take no
		/// arguments and return an int; each caches its own method ID.
		/// </summary>
		[Register("b04270427Ч04270427Ч", "()I", "")]
		public static int B04270427Ч04270427Ч()
		{
			if (id_b04270427Ч04270427Ч == IntPtr.Zero)
				id_b04270427Ч04270427Ч = JNIEnv.GetStaticMethodID(class_ref, "b04270427Ч04270427Ч", "()I");
			return JNIEnv.CallStaticIntMethod(class_ref, id_b04270427Ч04270427Ч);
		}

		[Register("b0427ЧЧЧ0427Ч", "()I", "")]
		public static int B0427ЧЧЧ0427Ч()
		{
			if (id_b0427ЧЧЧ0427Ч == IntPtr.Zero)
				id_b0427ЧЧЧ0427Ч = JNIEnv.GetStaticMethodID(class_ref, "b0427ЧЧЧ0427Ч", "()I");
			return JNIEnv.CallStaticIntMethod(class_ref, id_b0427ЧЧЧ0427Ч);
		}

		[Register("bЧ0427Ч04270427Ч", "()I", "")]
		public static int BЧ0427Ч04270427Ч()
		{
			if (id_bЧ0427Ч04270427Ч == IntPtr.Zero)
				id_bЧ0427Ч04270427Ч = JNIEnv.GetStaticMethodID(class_ref, "bЧ0427Ч04270427Ч", "()I");
			return JNIEnv.CallStaticIntMethod(class_ref, id_bЧ0427Ч04270427Ч);
		}

		[Register("bЧЧ0427Ч0427Ч", "()I", "")]
		public static int BЧЧ0427Ч0427Ч()
		{
			if (id_bЧЧ0427Ч0427Ч == IntPtr.Zero)
				id_bЧЧ0427Ч0427Ч = JNIEnv.GetStaticMethodID(class_ref, "bЧЧ0427Ч0427Ч", "()I");
			return JNIEnv.CallStaticIntMethod(class_ref, id_bЧЧ0427Ч0427Ч);
		}

		private static Delegate GetPauseHapticPlaybackHandler()
		{
			if (cb_pauseHapticPlayback == null)
				cb_pauseHapticPlayback = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_PauseHapticPlayback));
			return cb_pauseHapticPlayback;
		}

		/// <summary>
		/// Invoked from Java when pauseHapticPlayback runs on an object whose managed type
		/// overrides PauseHapticPlayback.
		/// </summary>
		private static void n_PauseHapticPlayback(IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PauseHapticPlayback();
		}

		/// <summary>
		/// Calls the Java pauseHapticPlayback method, with the usual exact-type check deciding
		/// between virtual and nonvirtual dispatch.
		/// </summary>
		[Register("pauseHapticPlayback", "()V", "GetPauseHapticPlaybackHandler")]
		public virtual void PauseHapticPlayback()
		{
			if (id_pauseHapticPlayback == IntPtr.Zero)
				id_pauseHapticPlayback = JNIEnv.GetMethodID(class_ref, "pauseHapticPlayback", "()V");
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_pauseHapticPlayback);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "pauseHapticPlayback", "()V"));
		}

		private static Delegate GetPlayHapticForPlaybackPosition_IJHandler()
		{
			if (cb_playHapticForPlaybackPosition_IJ == null)
				cb_playHapticForPlaybackPosition_IJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, long>(n_PlayHapticForPlaybackPosition_IJ));
			return cb_playHapticForPlaybackPosition_IJ;
		}

		private static void n_PlayHapticForPlaybackPosition_IJ(IntPtr jnienv, IntPtr native__this, int p0, long p1)
		{
			Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PlayHapticForPlaybackPosition(p0, p1);
		}

		/// <summary>
		/// Passes an int and a long to Java; the JNI signature (IJ)V means the long must stay a
		/// 64-bit value, and swapping the argument order would not match it.
		/// </summary>
		[Register("playHapticForPlaybackPosition", "(IJ)V", "GetPlayHapticForPlaybackPosition_IJHandler")]
		public virtual unsafe void PlayHapticForPlaybackPosition(int p0, long p1)
		{
			if (id_playHapticForPlaybackPosition_IJ == IntPtr.Zero)
				id_playHapticForPlaybackPosition_IJ = JNIEnv.GetMethodID(class_ref, "playHapticForPlaybackPosition", "(IJ)V");
			// The two arguments are packed into JValues in signature order before the dispatch
			// check, so both branches pass the same array.
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(p0);
			args[1] = new JValue(p1);
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_playHapticForPlaybackPosition_IJ, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "playHapticForPlaybackPosition", "(IJ)V"), args);
		}

		private static Delegate GetPrepareHapticPlayback_IIHandler()
		{
			if (cb_prepareHapticPlayback_II == null)
				cb_prepareHapticPlayback_II = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int>(n_PrepareHapticPlayback_II));
			return cb_prepareHapticPlayback_II;
		}

		private static void n_PrepareHapticPlayback_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PrepareHapticPlayback(p0, p1);
		}

		/// <summary>
		/// Calls the Java prepareHapticPlayback method with two int arguments, matching the (II)V
		/// signature.
		/// </summary>
		[Register("prepareHapticPlayback", "(II)V", "GetPrepareHapticPlayback_IIHandler")]
		public virtual unsafe void PrepareHapticPlayback(int p0, int p1)
		{
			if (id_prepareHapticPlayback_II == IntPtr.Zero)
				id_prepareHapticPlayback_II = JNIEnv.GetMethodID(class_ref, "prepareHapticPlayback", "(II)V");
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(p0);
			args[1] = new JValue(p1);
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_prepareHapticPlayback_II, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "prepareHapticPlayback", "(II)V"), args);
		}

		private static Delegate GetQuitHapticPlaybackHandler()
		{
			if (cb_quitHapticPlayback == null)
				cb_quitHapticPlayback = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_QuitHapticPlayback));
			return cb_quitHapticPlayback;
		}

		private static void n_QuitHapticPlayback(IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).QuitHapticPlayback();
		}

		/// <summary>
		/// Calls the Java quitHapticPlayback method; it takes no arguments and returns nothing.
		/// </summary>
		[Register("quitHapticPlayback", "()V", "GetQuitHapticPlaybackHandler")]
		public virtual void QuitHapticPlayback()
		{
			if (id_quitHapticPlayback == IntPtr.Zero)
				id_quitHapticPlayback = JNIEnv.GetMethodID(class_ref, "quitHapticPlayback", "()V");
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_quitHapticPlayback);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "quitHapticPlayback", "()V"));
		}

		private static Delegate GetRemovePlaybackCallbacksHandler()
		{
			if (cb_removePlaybackCallbacks == null)
				cb_removePlaybackCallbacks = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_RemovePlaybackCallbacks));
			return cb_removePlaybackCallbacks;
		}

		private static void n_RemovePlaybackCallbacks(IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemovePlaybackCallbacks();
		}

		/// <summary>
		/// Calls the Java removePlaybackCallbacks method with the same dispatch pattern as the
		/// other void methods.
		/// </summary>
		[Register("removePlaybackCallbacks", "()V", "GetRemovePlaybackCallbacksHandler")]
		public virtual void RemovePlaybackCallbacks()
		{
			if (id_removePlaybackCallbacks == IntPtr.Zero)
				id_removePlaybackCallbacks = JNIEnv.GetMethodID(class_ref, "removePlaybackCallbacks", "()V");
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_removePlaybackCallbacks);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "removePlaybackCallbacks", "()V"));
		}

		private static Delegate GetStopHapticPlaybackHandler()
		{
			if (cb_stopHapticPlayback == null)
				cb_stopHapticPlayback = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_StopHapticPlayback));
			return cb_stopHapticPlayback;
		}

		private static void n_StopHapticPlayback(IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).StopHapticPlayback();
		}

		/// <summary>
		/// Calls the Java stopHapticPlayback method; a subclass override is reached from Java
		/// through n_StopHapticPlayback.
		/// </summary>
		[Register("stopHapticPlayback", "()V", "GetStopHapticPlaybackHandler")]
		public virtual void StopHapticPlayback()
		{
			if (id_stopHapticPlayback == IntPtr.Zero)
				id_stopHapticPlayback = JNIEnv.GetMethodID(class_ref, "stopHapticPlayback", "()V");
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_stopHapticPlayback);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "stopHapticPlayback", "()V"));
		}

		private static Delegate GetSyncUpdate_IJHandler()
		{
			if (cb_syncUpdate_IJ == null)
				cb_syncUpdate_IJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, long>(n_SyncUpdate_IJ));
			return cb_syncUpdate_IJ;
		}

		/// <summary>
		/// Forwards the int and long that Java passed straight to the managed SyncUpdate, which may
		/// be a subclass override.
		/// </summary>
		private static void n_SyncUpdate_IJ(IntPtr jnienv, IntPtr native__this, int p0, long p1)
		{
			Java.Lang.Object.GetObject<HapticPlaybackThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SyncUpdate(p0, p1);
		}

		/// <summary>
		/// Calls the Java syncUpdate method with an int and a long; it has the same shape and
		/// signature as PlayHapticForPlaybackPosition, so the two must not be confused when
		/// editing.
		/// </summary>
		[Register("syncUpdate", "(IJ)V", "GetSyncUpdate_IJHandler")]
		public virtual unsafe void SyncUpdate(int p0, long p1)
		{
			if (id_syncUpdate_IJ == IntPtr.Zero)
				id_syncUpdate_IJ = JNIEnv.GetMethodID(class_ref, "syncUpdate", "(IJ)V");
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(p0);
			args[1] = new JValue(p1);
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_syncUpdate_IJ, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "syncUpdate", "(IJ)V"), args);
		}
	}
}
