using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk
{
	/// <summary>
	/// Binds the existing Java class; here it only holds the SDKStatus enum.
	/// </summary>
	[Register ("com/immersion/hapticmediasdk/HapticContentSDK", DoNotGenerateAcw = true)]
	public class HapticContentSDK : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/immersion/hapticmediasdk/HapticContentSDK", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (HapticContentSDK); }
		}

		protected HapticContentSDK (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the nested Java enum as a class; MediaTaskManager reads and sets the SDK state with
		/// its values.
		/// </summary>
		[Register ("com/immersion/hapticmediasdk/HapticContentSDK$SDKStatus", DoNotGenerateAcw = true)]
		public sealed class SDKStatus : Java.Lang.Object
		{
			internal static IntPtr java_class_handle;

			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/immersion/hapticmediasdk/HapticContentSDK$SDKStatus", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (SDKStatus); }
			}

			internal SDKStatus (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
		}
	}
}
