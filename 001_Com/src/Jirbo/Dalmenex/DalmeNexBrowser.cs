/*
 * Wraps a Java Activity class so that managed code can read and write its static url field,
 * construct it, and call or override its onCreate, onDestroy, onPause and onResume lifecycle
 * methods. Each lifecycle method pairs a virtual managed method with two helpers. The managed
 * method calls Java through a method ID it caches on first use. A static n_ callback receives
 * calls from Java, and a handler builds that callback's delegate once, so Java lifecycle calls
 * reach managed overrides. Static fields cache the class handle, the field ID, the method IDs and
 * the delegates for all instances.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Jirbo.Dalmenex
{
	[Register ("com/jirbo/dalmenex/DalmeNexBrowser", DoNotGenerateAcw = true)]
	public class DalmeNexBrowser : Android.App.Activity
	{
		/// <summary>
		/// ID of the static Java field url, resolved on the first get or set.
		/// </summary>
		private static IntPtr url_jfieldId;
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor;
		private static Delegate cb_onCreate_Landroid_os_Bundle_;
		private static IntPtr id_onCreate_Landroid_os_Bundle_;
		private static Delegate cb_onDestroy;
		private static IntPtr id_onDestroy;
		private static Delegate cb_onPause;
		private static IntPtr id_onPause;
		private static Delegate cb_onResume;
		private static IntPtr id_onResume;

		[Register ("url")]
		public static string Url {
			get {
				if (url_jfieldId == IntPtr.Zero)
					url_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "url", "Ljava/lang/String;");
				// GetStaticObjectField returns a local reference, which GetString takes over and
				// releases after copying the text.
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, url_jfieldId);
				return JNIEnv.GetString (value, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (url_jfieldId == IntPtr.Zero)
					url_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "url", "Ljava/lang/String;");
				// The new Java string is a local reference owned here. The finally block deletes
				// it even when SetStaticField throws, while the static field keeps its own
				// reference to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, url_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jirbo/dalmenex/DalmeNexBrowser", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DalmeNexBrowser); }
		}

		protected DalmeNexBrowser (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public DalmeNexBrowser ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java activity exists, so nothing more is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is instantiated from its runtime type, while this exact class
			// uses its cached constructor ID.
			if (GetType () != typeof (DalmeNexBrowser)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		private static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Java's onCreate lands here. Both the activity and the Bundle are wrapped without taking
		/// ownership of the caller's references.
		/// </summary>
		private static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DalmeNexBrowser __this = Java.Lang.Object.GetObject<DalmeNexBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Bundle p0 = Java.Lang.Object.GetObject<Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0);
		}

		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnCreate (Bundle p0)
		{
			if (id_onCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;)V");
			// The single argument goes into a JValue array allocated on the stack, which is why
			// the method is unsafe.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact-type objects dispatch virtually in Java. Subclasses call the Java
			// implementation non-virtually, so a base call from a managed override does not loop
			// back into that override.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onCreate_Landroid_os_Bundle_, __args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreate", "(Landroid/os/Bundle;)V"), __args);
		}

		private static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Java's onDestroy is routed to the managed virtual method, where a managed override runs.
		/// </summary>
		private static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexBrowser __this = Java.Lang.Object.GetObject<DalmeNexBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}

		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		public virtual void OnDestroy ()
		{
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = JNIEnv.GetMethodID (class_ref, "onDestroy", "()V");
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onDestroy);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDestroy", "()V"));
		}

		private static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Java's onPause is routed to the managed virtual method in the same way.
		/// </summary>
		private static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexBrowser __this = Java.Lang.Object.GetObject<DalmeNexBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}

		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetMethodID (class_ref, "onPause", "()V");
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onPause);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPause", "()V"));
		}

		private static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Java's onResume is routed to the managed virtual method in the same way.
		/// </summary>
		private static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexBrowser __this = Java.Lang.Object.GetObject<DalmeNexBrowser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}

		[Register ("onResume", "()V", "GetOnResumeHandler")]
		public virtual void OnResume ()
		{
			if (id_onResume == IntPtr.Zero)
				id_onResume = JNIEnv.GetMethodID (class_ref, "onResume", "()V");
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod (Handle, id_onResume);
				return;
			}
			// The method ID for the non-virtual call is looked up again on each call.
			JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onResume", "()V"));
		}
	}
}
