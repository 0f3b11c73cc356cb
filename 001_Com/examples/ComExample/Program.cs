// Builds binding objects through the Mono.Android stand-in and prints, for each step, the JNI calls the
// bindings made (class, name, signature, arguments) and what came back. No SDK code runs behind the
// calls, so Java methods return Java's defaults; fields keep what is set.
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Com.Immersion.Hapticmediasdk;
using Com.Immersion.Hapticmediasdk.Models;
using Com.Jirbo.Dalmenex;

static void Step (string what, object result = null, bool returns = true)
{
	Console.WriteLine (returns ? what + " -> " + JavaCall.Show (result) : what);
	foreach (var call in JNIEnv.Calls)
		Console.WriteLine ("    " + call);
	JNIEnv.Calls.Clear ();
}

var builder = new HapticFileInformation.Builder ();
Step ("new HapticFileInformation.Builder ()", builder);
Step ("builder.SetActuatorArray ([1, 2])", builder.SetActuatorArray (new [] { 1, 2 }));
Step ("builder.SetSampleHertz (8000)", builder.SetSampleHertz (8000));
Step ("builder.SetFilePath (\"clip.hapt\")", builder.SetFilePath ("clip.hapt"));
Step ("builder.Build ()", builder.Build ());

var manager = new MediaTaskManager (new Handler (), Application.Context, null);
Step ("new MediaTaskManager (handler, context, null)", manager);
manager.SetHapticsUrl ("http://127.0.0.1/clip.hapt", true);
Step ("manager.SetHapticsUrl (\"http://127.0.0.1/clip.hapt\", true)", returns: false);

Step ("DalmeNexBrowser.Url", DalmeNexBrowser.Url);
DalmeNexBrowser.Url = "http://127.0.0.1/ad";
Step ("DalmeNexBrowser.Url = \"http://127.0.0.1/ad\"; DalmeNexBrowser.Url", DalmeNexBrowser.Url);
Console.WriteLine ("local references left: " + JNIEnv.LocalReferenceCount);
