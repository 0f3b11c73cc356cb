using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Utils
{
	/// <summary>
	/// Binds the existing Java class; only its shape is used here, as an argument of the file readers and FileReaderFactory.
	/// </summary>
	[Register ("com/immersion/hapticmediasdk/utils/FileManager", DoNotGenerateAcw = true)]
	public class FileManager : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/immersion/hapticmediasdk/utils/FileManager", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (FileManager); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		protected FileManager (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
