// Stand-in of Mono.Android's Java peer types (Java.Lang, Java.IO, Android.OS, Org.Apache.Http) over the
// stand-in JNIEnv: only the members the 001_Com bindings use.
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>Managed peer of a Java object: holds a global reference to it.</summary>
	public class Object : IJavaObject
	{
		static IntPtr class_ref;

		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }
		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref class_ref);
		protected virtual Type ThresholdType => typeof (Object);
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => Handle = JNIEnv.Attach (this, value, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JNIEnv.GetObject<T> (handle, transfer);
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JNIEnv.GetObject<T> (handle, transfer);

		public void Dispose ()
		{
			JNIEnv.Detach (this);
			Handle = IntPtr.Zero;
		}
	}

	/// <summary>Managed peer of a java.lang.Throwable, catchable as a System.Exception.</summary>
	public class Throwable : System.Exception, IJavaObject
	{
		static IntPtr class_ref;

		/// <summary>
		/// Message and InnerException keep the System.Exception defaults here, unlike
		/// Mono.Android's Throwable, which takes them from the Java throwable's message and cause.
		/// </summary>
		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }
		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Throwable", ref class_ref);
		protected virtual Type ThresholdType => typeof (Throwable);
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => Handle = JNIEnv.Attach (this, value, transfer);

		public void Dispose ()
		{
			JNIEnv.Detach (this);
			Handle = IntPtr.Zero;
		}
	}

	public class Exception : Throwable
	{
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class RuntimeException : Exception
	{
		protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public class Thread : Object
	{
		protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}
}

namespace Java.IO
{
	public interface ISerializable : IJavaObject { }
}

namespace Android.OS
{
	public class Handler : Java.Lang.Object
	{
		/// <summary>
		/// This constructor only makes a bare Java object here, unlike Android's Handler, which
		/// binds to the calling thread's Looper and throws on a thread that has none.
		/// </summary>
		public Handler () { }
		protected Handler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public sealed class Parcel : Java.Lang.Object
	{
		Parcel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

	public interface IParcelable : IJavaObject
	{
		int DescribeContents ();
		void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}

	public interface IParcelableCreator : IJavaObject { }
}

namespace Org.Apache.Http
{
	public interface IHttpResponse : IJavaObject { }
}

namespace Org.Apache.Http.Params
{
	public interface IHttpParams : IJavaObject { }
}

// Namespaces the bindings name in their usings without using a type of them.
namespace Java.Interop { static class Namespace { } }
namespace Android.Views { static class Namespace { } }
namespace Android.Widget { static class Namespace { } }
namespace Android.Hardware { static class Namespace { } }
