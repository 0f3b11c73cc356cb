/*
 * Binds an existing Java activity class so managed code can hold its instances. Each read of
 * class_ref hands java_class_handle by reference to JNIEnv.FindClass with the JNI class name.
 */
using System;
using Android.Runtime;

namespace Com.Jirbo.Dalmenex
{
	/// <summary>
	/// Binds the existing Java activity class; the base of DalmeNexFullscreen.
	/// </summary>
	[Register ("com/jirbo/dalmenex/ADCVideo", DoNotGenerateAcw = true)]
	public class ADCVideo : Android.App.Activity
	{
		static IntPtr java_class_handle;

		static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jirbo/dalmenex/ADCVideo", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ADCVideo); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says how ownership of that handle passes to
		/// this object.
		/// </summary>
		protected ADCVideo (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
