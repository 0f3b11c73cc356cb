/*
 * Binds a Java enum as a sealed managed class. Each instance wraps a Java reference, and the
 * internal constructor keeps creating wrappers inside this assembly.
 */
using System;
using Android.Runtime;

namespace Com.Jirbo.Dalmenex
{
	/// <summary>
	/// Binds the existing Java enum as a class; DalmeNexAd.IapEngagementType returns its values.
	/// </summary>
	[Register ("com/jirbo/dalmenex/DalmeNexIAPEngagement", DoNotGenerateAcw = true)]
	public sealed class DalmeNexIAPEngagement : Java.Lang.Object
	{
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Uses the slash-separated JNI name, with no dots, that JNIEnv.FindClass looks up.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jirbo/dalmenex/DalmeNexIAPEngagement", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (DalmeNexIAPEngagement); }
		}

		/// <summary>
		/// Called with a live Java reference; transfer decides who releases it.
		/// </summary>
		internal DalmeNexIAPEngagement (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
