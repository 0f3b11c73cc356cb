// Stand-in for the phone's keyboard input (XNA's Guide): MonoGame DesktopGL has no keyboard input
// UI, so the title is printed and one line is read from the program's console on a worker thread,
// the game running on. The callback gets that line; the end of the input is a cancel (null).
using System;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices
{
	public static class Guide
	{
		public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, string title, string description, string defaultText, AsyncCallback callback, object state)
		{
			Console.WriteLine(title + ": " + description + " [" + defaultText + "]");
			var input = Task.Factory.StartNew(s => Console.In.ReadLine(), state, TaskCreationOptions.LongRunning);
			if (callback != null)
				input.ContinueWith(t => callback(t));
			return input;
		}

		public static string EndShowKeyboardInput(IAsyncResult result)
		{
			return ((Task<string>)result).Result;
		}
	}
}
