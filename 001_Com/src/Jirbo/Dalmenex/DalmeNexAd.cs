/*
 * Exposes the query methods of a Java ad object to managed code through JNI, and lets managed
 * subclasses override them so that Java callers reach the managed code. Each member has three
 * parts. A virtual managed method calls into Java using a method ID it looks up once. A static n_
 * callback is what Java invokes. A Get...Handler builds and caches the delegate for that callback.
 * Static fields hold the class handle, the method IDs and the delegates; all instances share them,
 * and each is filled on first use. DalmeNexAdInvoker supplies the concrete type used when Java
 * hands over an instance of this abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jirbo.Dalmenex
{
	/// <summary>
	/// DoNotGenerateAcw = true maps this type onto the existing Java class of that name rather than
	/// producing a new Java class for it.
	/// </summary>
	[Register ("com/jirbo/dalmenex/DalmeNexAd", DoNotGenerateAcw = true)]
	public abstract class DalmeNexAd : Java.Lang.Object, Java.IO.ISerializable
	{
		/// <summary>
		/// Reference to the Java class, filled in by JNIEnv.FindClass on the first read of
		/// class_ref and reused afterwards; zero means it has not been looked up yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// ID of the no-argument Java constructor, looked up only when this exact type is
		/// constructed from managed code.
		/// </summary>
		private static IntPtr id_ctor;

		/// <summary>
		/// Each cb_ field caches the delegate its Get...Handler creates, so the delegate is built
		/// once per member. Each id_ field caches the matching Java method ID, with zero meaning
		/// not yet resolved.
		/// </summary>
		private static Delegate cb_getAvailableViews;
		private static IntPtr id_getAvailableViews;
		private static Delegate cb_getZoneID;
		private static IntPtr id_getZoneID;
		private static Delegate cb_canceled;
		private static IntPtr id_canceled;
		private static Delegate cb_iapEnabled;
		private static IntPtr id_iapEnabled;
		private static Delegate cb_iapEngagementType;
		private static IntPtr id_iapEngagementType;
		private static Delegate cb_iapProductID;
		private static IntPtr id_iapProductID;
		private static Delegate cb_noFill;
		private static IntPtr id_noFill;
		private static Delegate cb_notShown;
		private static IntPtr id_notShown;
		private static Delegate cb_shown;
		private static IntPtr id_shown;
		private static Delegate cb_skipped;
		private static IntPtr id_skipped;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jirbo/dalmenex/DalmeNexAd", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide how calls are dispatched: an object whose
		/// runtime type equals ThresholdType is called virtually in Java, and any other type calls
		/// the ThresholdClass implementation non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DalmeNexAd); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference it is passed.
		/// </summary>
		protected DalmeNexAd (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public DalmeNexAd ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the runtime type and not
			// from this class's constructor ID.
			if (GetType () != typeof (DalmeNexAd)) {
				// StartCreateInstance returns a local reference that TransferLocalRef hands to
				// this wrapper, so the handle is set before FinishCreateInstance runs the Java
				// constructor.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// The runtime reaches this method through the name given in the Register attribute of
		/// AvailableViews. It wraps n_GetAvailableViews in a delegate callable from Java, creating
		/// it on the first request only.
		/// </summary>
		private static Delegate GetGetAvailableViewsHandler ()
		{
			if (cb_getAvailableViews == null)
				cb_getAvailableViews = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAvailableViews);
			return cb_getAvailableViews;
		}

		/// <summary>
		/// Java calls of getAvailableViews land here. The caller's reference is looked up as its
		/// managed peer without taking ownership, and the managed property answers, so a managed
		/// override is what Java sees.
		/// </summary>
		private static int n_GetAvailableViews (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvailableViews;
		}

		public virtual int AvailableViews {
			[Register ("getAvailableViews", "()I", "GetGetAvailableViewsHandler")]
			get {
				if (id_getAvailableViews == IntPtr.Zero)
					id_getAvailableViews = JNIEnv.GetMethodID (class_ref, "getAvailableViews", "()I");
				// Only an exact-type object dispatches virtually. A managed subclass calls the
				// Java implementation non-virtually, because a virtual call would reach the Java
				// override, come back through n_GetAvailableViews into the managed override and
				// loop.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAvailableViews);
				// Unlike the virtual branch, this one looks up the method ID on every call.
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAvailableViews", "()I"));
			}
		}

		private static Delegate GetGetZoneIDHandler ()
		{
			if (cb_getZoneID == null)
				cb_getZoneID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetZoneID);
			return cb_getZoneID;
		}

		private static IntPtr n_GetZoneID (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java string whose local reference is returned to
			// the Java caller.
			return JNIEnv.NewString (__this.ZoneID);
		}

		public virtual string ZoneID {
			[Register ("getZoneID", "()Ljava/lang/String;", "GetGetZoneIDHandler")]
			get {
				if (id_getZoneID == IntPtr.Zero)
					id_getZoneID = JNIEnv.GetMethodID (class_ref, "getZoneID", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the local reference to the returned Java
				// string once its text is copied.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getZoneID), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getZoneID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetCanceledHandler ()
		{
			if (cb_canceled == null)
				cb_canceled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Canceled);
			return cb_canceled;
		}

		private static bool n_Canceled (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Canceled ();
		}

		/// <summary>
		/// The signature ()Z means no arguments and a boolean result; the third argument names the
		/// handler that routes Java calls to managed overrides.
		/// </summary>
		[Register ("canceled", "()Z", "GetCanceledHandler")]
		public virtual bool Canceled ()
		{
			if (id_canceled == IntPtr.Zero)
				id_canceled = JNIEnv.GetMethodID (class_ref, "canceled", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_canceled);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "canceled", "()Z"));
		}

		private static Delegate GetIapEnabledHandler ()
		{
			if (cb_iapEnabled == null)
				cb_iapEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IapEnabled);
			return cb_iapEnabled;
		}

		private static bool n_IapEnabled (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IapEnabled ();
		}

		[Register ("iapEnabled", "()Z", "GetIapEnabledHandler")]
		public virtual bool IapEnabled ()
		{
			if (id_iapEnabled == IntPtr.Zero)
				id_iapEnabled = JNIEnv.GetMethodID (class_ref, "iapEnabled", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_iapEnabled);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "iapEnabled", "()Z"));
		}

		private static Delegate GetIapEngagementTypeHandler ()
		{
			if (cb_iapEngagementType == null)
				cb_iapEngagementType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IapEngagementType);
			return cb_iapEngagementType;
		}

		private static IntPtr n_IapEngagementType (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a local reference to the Java peer of the managed result
			// for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.IapEngagementType ());
		}

		[Register ("iapEngagementType", "()Lcom/jirbo/dalmenex/DalmeNexIAPEngagement;", "GetIapEngagementTypeHandler")]
		public virtual DalmeNexIAPEngagement IapEngagementType ()
		{
			if (id_iapEngagementType == IntPtr.Zero)
				id_iapEngagementType = JNIEnv.GetMethodID (class_ref, "iapEngagementType", "()Lcom/jirbo/dalmenex/DalmeNexIAPEngagement;");
			// GetObject returns the managed wrapper for the Java result and takes over its local
			// reference.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<DalmeNexIAPEngagement> (JNIEnv.CallObjectMethod (Handle, id_iapEngagementType), JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject<DalmeNexIAPEngagement> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "iapEngagementType", "()Lcom/jirbo/dalmenex/DalmeNexIAPEngagement;")), JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate GetIapProductIDHandler ()
		{
			if (cb_iapProductID == null)
				cb_iapProductID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IapProductID);
			return cb_iapProductID;
		}

		private static IntPtr n_IapProductID (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with ZoneID, the managed string becomes a new Java string handed back to the
			// caller.
			return JNIEnv.NewString (__this.IapProductID ());
		}

		[Register ("iapProductID", "()Ljava/lang/String;", "GetIapProductIDHandler")]
		public virtual string IapProductID ()
		{
			if (id_iapProductID == IntPtr.Zero)
				id_iapProductID = JNIEnv.GetMethodID (class_ref, "iapProductID", "()Ljava/lang/String;");
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_iapProductID), JniHandleOwnership.TransferLocalRef);
			return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "iapProductID", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate GetNoFillHandler ()
		{
			if (cb_noFill == null)
				cb_noFill = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_NoFill);
			return cb_noFill;
		}

		private static bool n_NoFill (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NoFill ();
		}

		[Register ("noFill", "()Z", "GetNoFillHandler")]
		public virtual bool NoFill ()
		{
			if (id_noFill == IntPtr.Zero)
				id_noFill = JNIEnv.GetMethodID (class_ref, "noFill", "()Z");
			// Same dispatch rule as AvailableViews: a virtual call for the exact type, and a
			// non-virtual call into the Java implementation otherwise.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_noFill);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "noFill", "()Z"));
		}

		private static Delegate GetNotShownHandler ()
		{
			if (cb_notShown == null)
				cb_notShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_NotShown);
			return cb_notShown;
		}

		private static bool n_NotShown (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NotShown ();
		}

		[Register ("notShown", "()Z", "GetNotShownHandler")]
		public virtual bool NotShown ()
		{
			if (id_notShown == IntPtr.Zero)
				id_notShown = JNIEnv.GetMethodID (class_ref, "notShown", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_notShown);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notShown", "()Z"));
		}

		private static Delegate GetShownHandler ()
		{
			if (cb_shown == null)
				cb_shown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Shown);
			return cb_shown;
		}

		private static bool n_Shown (IntPtr jnienv, IntPtr native__this)
		{
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Shown ();
		}

		[Register ("shown", "()Z", "GetShownHandler")]
		public virtual bool Shown ()
		{
			if (id_shown == IntPtr.Zero)
				id_shown = JNIEnv.GetMethodID (class_ref, "shown", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_shown);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shown", "()Z"));
		}

		private static Delegate GetSkippedHandler ()
		{
			if (cb_skipped == null)
				cb_skipped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Skipped);
			return cb_skipped;
		}

		private static bool n_Skipped (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference owned by the Java caller.
			DalmeNexAd __this = Java.Lang.Object.GetObject<DalmeNexAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Skipped ();
		}

		[Register ("skipped", "()Z", "GetSkippedHandler")]
		public virtual bool Skipped ()
		{
			if (id_skipped == IntPtr.Zero)
				id_skipped = JNIEnv.GetMethodID (class_ref, "skipped", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_skipped);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "skipped", "()Z"));
		}
	}

	/// <summary>
	/// The runtime needs a concrete type when a Java object is typed as the abstract DalmeNexAd;
	/// this class provides it.
	/// </summary>
	[Register ("com/jirbo/dalmenex/DalmeNexAd", DoNotGenerateAcw = true)]
	internal class DalmeNexAdInvoker : DalmeNexAd
	{
		/// <summary>
		/// Used by the runtime to wrap a Java instance when the expected type is the abstract
		/// DalmeNexAd.
		/// </summary>
		public DalmeNexAdInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType, so calls on
		/// invokers dispatch virtually to the Java object's methods.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (DalmeNexAdInvoker); }
		}
	}
}
