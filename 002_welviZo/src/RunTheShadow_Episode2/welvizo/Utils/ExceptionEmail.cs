using System;
using welviZo.Utils;

namespace RunTheShadow_Episode2.welvizo.Utils
{
    /// <summary>
    /// Keeps an exception that ended the game in a local file and reports it on the next start.
    /// The report is written to the error output.
    /// </summary>
    public static class ExceptionEmail
    {
        public const string FileName = "exception.txt";
        private static string runInfo;

        public static void CheckForPreviousException(string info)
        {
            var previous = FileSystem.ReadLocalData(FileName);
            if (!string.IsNullOrEmpty(previous))
            {
                Console.Error.WriteLine("The previous run ended with an exception:\n" + previous);
                FileSystem.WriteLocalFile(FileName, "");
            }
            if (runInfo == null)
                AppDomain.CurrentDomain.UnhandledException += (s, e) => FileSystem.WriteLocalFile(FileName, runInfo + "\n" + e.ExceptionObject);
            runInfo = info;
        }
    }
}
