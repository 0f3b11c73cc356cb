using System;
using Android.Runtime;

namespace Com.Immersion.Hapticmediasdk.Controllers
{
	/// <summary>
	/// Binds the existing Java interface that MemoryMappedFileReader and MemoryAlignedFileReader
	/// implement and FileReaderFactory returns.
	/// </summary>
	[Register ("com/immersion/hapticmediasdk/controllers/IHapticFileReader", "", "Com.Immersion.Hapticmediasdk.Controllers.IHapticFileReaderInvoker")]
	public interface IHapticFileReader : IJavaObject
	{
	}

	/// <summary>
	/// The runtime needs a concrete type to wrap a Java object typed as the interface; this class
	/// provides it.
	/// </summary>
	[Register ("com/immersion/hapticmediasdk/controllers/IHapticFileReader", DoNotGenerateAcw = true)]
	internal class IHapticFileReaderInvoker : Java.Lang.Object, IHapticFileReader
	{
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/immersion/hapticmediasdk/controllers/IHapticFileReader", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returning its own type makes every call on a wrapped object go virtual.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (IHapticFileReaderInvoker); }
		}

		public IHapticFileReaderInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
