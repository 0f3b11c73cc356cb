using System;
using Android.Runtime;

namespace Com.Immersion.Content
{
	/// <summary>
	/// Binds the existing Java class; only its shape is used here, as an argument of MemoryAlignedFileReader.
	/// </summary>
	[Register ("com/immersion/content/HeaderUtils", DoNotGenerateAcw = true)]
	public class HeaderUtils : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/immersion/content/HeaderUtils", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (HeaderUtils); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		protected HeaderUtils (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
