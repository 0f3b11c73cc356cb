using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Utils
{
	/// <summary>
	/// Binds the existing Java class; only its shape is used here, as a constructor argument of MediaTaskManager and HapticPlaybackThread.
	/// </summary>
	[Register ("com/immersion/hapticmediasdk/utils/RuntimeInfo", DoNotGenerateAcw = true)]
	public class RuntimeInfo : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/immersion/hapticmediasdk/utils/RuntimeInfo", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (RuntimeInfo); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		protected RuntimeInfo (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
