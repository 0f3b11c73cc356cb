/*
 * Exercises the generated Java bindings against a recording JNIEnv. Each test clears or reads
 * JNIEnv.Calls, triggers a binding constructor, method or static field, and checks the recorded
 * call kind, class, name, JNI signature and marshalled arguments. Every test ends by checking that
 * LocalReferenceCount is zero, so each binding must release the local references it creates. One
 * test registers a native body for a Java method, so that values written back into a managed array
 * can be seen.
 */
using System.Collections;
using Android.OS;
using Android.Runtime;
using Com.Immersion.Hapticmediasdk;
using Com.Immersion.Hapticmediasdk.Controllers;
using Com.Immersion.Hapticmediasdk.Models;
using Com.Jirbo.Dalmenex;
using Xunit;

namespace Game.Tests.Com
{
    // The bindings' own plumbing, through the Mono.Android stand-in (no Java code runs unless a test registers it).
    public class ComBindingTests
    {
        /// <summary>
        /// Managed subclass of a bound Java class, used to see whether a call coming from Java
        /// lands in the override; it counts runs.
        /// </summary>
        private class Ad : DalmeNexAd
        {
            public int Runs;
            /// <summary>
            /// base.Shown() goes to Java, which returns false in these tests, so the override
            /// returns true.
            /// </summary>
            public override bool Shown() { Runs++; return !base.Shown(); }
        }

        /// <summary>
        /// Wraps JNIEnv.FindClass, which takes a ref handle; the result is what the tests pass to
        /// GetMethodID, AllocObject and RegisterNatives.
        /// </summary>
        private static IntPtr Class(string name)
        {
            IntPtr cls = IntPtr.Zero;
            return JNIEnv.FindClass(name, ref cls);
        }

        [Fact]
        public void ConstructorReachesInitWithItsSignatureAndArguments()
        {
            var handler = new Handler();
            // Cleared after the Handler is built, so only the manager's own calls are recorded.
            JNIEnv.Calls.Clear();
            var manager = new MediaTaskManager(handler, null, null);
            // Exactly one call is expected: the constructor <init>, made nonvirtually on the bound
            // class.
            var init = Assert.Single(JNIEnv.Calls);
            Assert.Equal((CallKind.Nonvirtual, "com/immersion/hapticmediasdk/MediaTaskManager", "<init>"), (init.Kind, init.Class, init.Name));
            Assert.Equal("(Landroid/os/Handler;Landroid/content/Context;Lcom/immersion/hapticmediasdk/utils/RuntimeInfo;)V", init.Signature);
            Assert.Equal("android/os/Handler", Assert.IsType<JavaInstance>(init.Args[0]).Class.Name);
            // The two null managed arguments reach Java as null.
            Assert.Equal(new object[] { null, null }, init.Args[1..]);
            Assert.NotEqual(IntPtr.Zero, manager.Handle);
            Assert.Equal(0, JNIEnv.LocalReferenceCount);
        }

        [Fact]
        public void SubclassCallsJavaNonvirtuallyJavaReachesTheOverrideAndWrappersCallVirtually()
        {
            var ad = new Ad();
            JNIEnv.Calls.Clear();
            // A managed subclass calling its base must use a nonvirtual call; a virtual one would
            // dispatch back into the override and recurse.
            Assert.True(ad.Shown());
            var call = Assert.Single(JNIEnv.Calls);
            Assert.Equal((CallKind.Nonvirtual, "com/jirbo/dalmenex/DalmeNexAd", "shown", "()Z"), (call.Kind, call.Class, call.Name, call.Signature));

            var cls = Class("com/jirbo/dalmenex/DalmeNexAd");
            // A call made from the Java side dispatches to the managed override, so Runs is now 2:
            // one run from the direct call and one from Java.
            Assert.True(JNIEnv.CallBooleanMethod(ad.Handle, JNIEnv.GetMethodID(cls, "shown", "()Z")));
            Assert.Equal(2, ad.Runs);

            // AllocObject makes an object with no managed subclass; the wrapper takes over its
            // local reference, which is why the count still ends at zero.
            var plain = Java.Lang.Object.GetObject<DalmeNexAd>(JNIEnv.AllocObject(cls), JniHandleOwnership.TransferLocalRef);
            JNIEnv.Calls.Clear();
            Assert.False(plain.Shown());
            // For a plain wrapper the binding calls virtually, so a Java subclass override would
            // run.
            Assert.Equal(CallKind.Virtual, Assert.Single(JNIEnv.Calls).Kind);
            Assert.Equal(0, JNIEnv.LocalReferenceCount);
        }

        [Fact]
        public void SetActuatorArrayCopiesWhatJavaWroteBackIntoTheCallersArray()
        {
            // The registered body writes 7, 8 into the Java array and returns self, so the builder
            // call returns the same wrapper.
            JNIEnv.RegisterNatives(Class("com/immersion/hapticmediasdk/models/HapticFileInformation$Builder"), "setActuatorArray",
                "([I)Lcom/immersion/hapticmediasdk/models/HapticFileInformation$Builder;",
                new Func<IntPtr, IntPtr, IntPtr, IntPtr>((env, self, array) => { JNIEnv.CopyArray(new[] { 7, 8 }, array); return self; }));
            var builder = new HapticFileInformation.Builder();
            var actuators = new[] { 1, 2 };
            Assert.Same(builder, builder.SetActuatorArray(actuators));
            // The arguments recorded for the last call show what was copied into Java before the
            // body ran.
            Assert.Equal(new[] { 1, 2 }, JNIEnv.Calls[^1].Args[0]);
            // After the call, the binding copies the Java array back into the caller's array.
            Assert.Equal(new[] { 7, 8 }, actuators);
            Assert.Equal(0, JNIEnv.LocalReferenceCount);
        }

        [Fact]
        public void StaticFieldsKeepWhatIsSet()
        {
            DalmeNexBrowser.Url = "http://127.0.0.1/ad";
            // Static fields go through JNI on each access; this checks only that a set value reads
            // back.
            MediaTaskManager.B04150415ЕЕЕЕ = 42;
            Assert.Equal("http://127.0.0.1/ad", DalmeNexBrowser.Url);
            Assert.Equal(42, MediaTaskManager.B04150415ЕЕЕЕ);
            Assert.Equal(0, JNIEnv.LocalReferenceCount);
        }

        [Fact]
        public void HttpClientPassesTheDictionaryAsAJavaMap()
        {
            var cls = Class("com/immersion/hapticmediasdk/controllers/ImmersionHttpClient");
            var client = Java.Lang.Object.GetObject<ImmersionHttpClient>(JNIEnv.AllocObject(cls), JniHandleOwnership.TransferLocalRef);
            JNIEnv.Calls.Clear();
            // The allocated object has no Java method body, so the call returns null; the test
            // checks only what was marshalled.
            Assert.Null(client.ExecuteGet("http://127.0.0.1/clip", new Dictionary<string, string> { ["Accept"] = "*/*" }, 5000));
            var call = Assert.Single(JNIEnv.Calls);
            Assert.Equal("(Ljava/lang/String;Ljava/util/Map;I)Lorg/apache/http/HttpResponse;", call.Signature);
            Assert.Equal("http://127.0.0.1/clip", call.Args[0]);
            // The dictionary reaches Java as an object that can still be indexed like a map.
            Assert.Equal("*/*", Assert.IsAssignableFrom<IDictionary>(call.Args[1])["Accept"]);
            Assert.Equal(5000, call.Args[2]);
            Assert.Equal(0, JNIEnv.LocalReferenceCount);
        }

        [Fact]
        public void ExceptionConstructorForwardsStatusCodeAndMessage()
        {
            JNIEnv.Calls.Clear();
            // The Java constructor taking an int and a string is called, with the status code and
            // message in that order.
            Exception e = new HttpUnsuccessfulException(404, "Not Found");
            var init = Assert.Single(JNIEnv.Calls);
            Assert.Equal(("<init>", "(ILjava/lang/String;)V"), (init.Name, init.Signature));
            Assert.Equal(new object[] { 404, "Not Found" }, init.Args);
            Assert.Equal(0, JNIEnv.LocalReferenceCount);
        }
    }
}
