// Stand-in for the Android host (Mono.Android): the application context, activities, intents
// and URIs the game uses. Files go to a folder of the user's; started intents are printed and kept.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0, Append = 32768 }

	[Flags]
	public enum ActivityFlags { NewTask = 268435456, ClearTop = 67108864 }

	public class Context : Java.Lang.Object
	{
		public Context() { }
		protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>Folder of the app's private files; RTS_DATA_DIR points it elsewhere.</summary>
		public static string FilesDir = Environment.GetEnvironmentVariable("RTS_DATA_DIR")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RunTheShadow_Episode2");

		public virtual string PackageName => "com.studio.runtheshadow2";

		public virtual Stream OpenFileOutput(string name, FileCreationMode mode)
		{
			Directory.CreateDirectory(FilesDir);
			return new FileStream(Path.Combine(FilesDir, name), mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create);
		}

		public virtual Stream OpenFileInput(string name)
		{
			return new FileStream(Path.Combine(FilesDir, name), FileMode.Open, FileAccess.Read);
		}
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		public string Action;
		public Android.Net.Uri Data;
		public ActivityFlags Flags;

		public Intent() { }

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public override string ToString() => Action + " " + Data + (Flags != 0 ? " [" + Flags + "]" : "");
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;
		Uri(string text) { this.text = text; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		public override string ToString() => text;
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		public Bundle() { }
		protected Bundle(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}

namespace Android.App
{
	using Android.Content;

	public class Application
	{
		public static Context Context { get; } = new Context();
	}

	public class Activity : Context
	{
		public Activity() { }
		protected Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>Every intent this activity was asked to start, in order.</summary>
		public readonly List<Intent> StartedIntents = new List<Intent>();

		protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

		/// <summary>What the host does to start an activity: it calls OnCreate.</summary>
		public void PerformCreate(Android.OS.Bundle savedInstanceState) { OnCreate(savedInstanceState); }

		public virtual void StartActivity(Intent intent)
		{
			StartedIntents.Add(intent);
			Console.WriteLine("StartActivity: " + intent);
		}
	}
}
