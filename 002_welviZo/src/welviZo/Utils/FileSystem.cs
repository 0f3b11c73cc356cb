using System;
using System.IO;

using Microsoft.Xna.Framework;
using Newtonsoft.Json;

namespace welviZo.Utils
{
    /// <summary>
    /// File helpers built on the Android app context and the game's title container, plus
    /// Newtonsoft.Json wrappers for turning objects into text and back.
    /// </summary>
    public class FileSystem
    {
        
        public static string PlayerPath = "";

        public static void WriteLocalFile(string path, string content)
        {
            // Private mode keeps the file inside the app's own storage and replaces any existing
            // content.
            using (var stream = Android.App.Application.Context.OpenFileOutput(path, Android.Content.FileCreationMode.Private))
            using (var writer = new StreamWriter(stream))
            {
                writer.Write(content);
                writer.Flush();
            }
        }

        public static string ReadLocalData(string path)
        {
            try
            {
                using (var stream = Android.App.Application.Context.OpenFileInput(path))
                using (var reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
            catch (Exception)
            {
                // Any failure, such as a missing file, yields an empty string, so callers cannot
                // tell a missing file from an empty one.
                return "";
            }

        }

        public static string ReadTextFromFile(string path)
        {
            // Reads content packaged with the game. Unlike ReadLocalData, errors here propagate to
            // the caller.
            using (Stream fileStream = TitleContainer.OpenStream(path))
            using (var reader = new StreamReader(fileStream))
                return reader.ReadToEnd();
        }

        public static string JsonSerializer<T>(T t)
        {

            // Output is indented. JsonDeserializer uses default settings to read it back.
            return JsonConvert.SerializeObject(t, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented });
        }

        public static T JsonDeserializer<T>(string content)
        {
            return JsonConvert.DeserializeObject<T>(content);
        }
    }
}
