/*
 * Maps a subclass of ADCVideo onto a Java class and adds only a no-argument constructor, along
 * with the class lookup members its calls depend on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jirbo.Dalmenex
{
	[Register ("com/jirbo/dalmenex/DalmeNexFullscreen", DoNotGenerateAcw = true)]
	public class DalmeNexFullscreen : ADCVideo
	{
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jirbo/dalmenex/DalmeNexFullscreen", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DalmeNexFullscreen); }
		}

		protected DalmeNexFullscreen (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public DalmeNexFullscreen ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no new instance is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created from its runtime type, and this exact class from its
			// cached constructor ID.
			if (GetType () != typeof (DalmeNexFullscreen)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}
	}
}
