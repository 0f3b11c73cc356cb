/*
 * Wraps a Java RuntimeException subclass so that managed code can create it with a message, while
 * the protected constructor adopts existing Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jirbo.Dalmenex
{
	[Register ("com/jirbo/dalmenex/DalmeNexException", DoNotGenerateAcw = true)]
	public class DalmeNexException : Java.Lang.RuntimeException
	{
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor_Ljava_lang_String_;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jirbo/dalmenex/DalmeNexException", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DalmeNexException); }
		}

		/// <summary>
		/// Wraps an existing Java exception object; transfer says whether this wrapper owns the
		/// reference.
		/// </summary>
		protected DalmeNexException (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DalmeNexException (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a Java string local reference before the try block. The finally
			// block deletes it on every exit, including the subclass branch's early return, after
			// the constructor has used it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass is instantiated from its runtime type; this exact class uses
				// its cached constructor ID.
				if (GetType () != typeof (DalmeNexException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
