/*
 * Persists user options and game data as indented JSON in a local file, through a lazily created
 * singleton. Initialize<T> loads the file, which replaces the singleton, counts the launch and
 * saves the file back; T is the game's own settings type, kept in GameSettings. Components
 * registered in WritableComponetns copy their state in and out of CompontentData, which reaches
 * the file only when SaveSettings runs afterwards.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using welviZo.Utils;
using RunTheShadow_Episode2.welvizo.Intarface;

namespace welviZo
{
   public class Settings
    {
        public bool MusicIsEnabled = true;
        public float MusicVolume = 1.0f;
        public bool SoundFxEnabled = true;
        public bool FirstRun = true;
        /// <summary>
        /// Starts at -1, so the first Initialize makes it 0 and FirstRun stays true; from the
        /// second launch onwards FirstRun becomes false.
        /// </summary>
        public int GameLunched  = -1;
        public Dictionary<string , object> GameData; 
        public object GameSettings;
        public string PlayerId = ""; 
        public static Settings Instance
        {
            // Created empty on first access; LoadSettings later replaces it with the loaded copy.
            get { return instance ?? (instance = new Settings()); }
        }
        private static Settings instance;

        public void Initialize<T>() where T :new()
        {
            GameData = new Dictionary<string, object>();

            LoadSettings<T>(); 

            // Uses Instance, which LoadSettings has just replaced, not this object.
            Instance.GameLunched++;
            if (Instance.GameLunched > 0)
            {
                Instance.FirstRun = false;
            }
            SaveSettings();
        }

        public static void SaveSettings()
        {

            // Any serialization or write error is swallowed, so a failed save raises nothing.
            try
            { 
                var serializeData = JsonConvert.SerializeObject(instance, Formatting.Indented);

                FileSystem.WriteLocalFile(GlobalSettings.LOCAL_SETTINGS_NAME, serializeData);
               
            }
            catch (Exception)
            {
            }
        }

       public  Dictionary<string, object> CompontentData = new Dictionary<string, object>();

        /// <summary>
        /// Registrations are not saved; only the data they write into CompontentData is.
        /// </summary>
        [JsonIgnore]
        public List<ISettings> WritableComponetns = new List<ISettings>(); 

        public static void LoadSettings<T>() where T: new ()
        {

            var deserializeData = FileSystem.ReadLocalData(GlobalSettings.LOCAL_SETTINGS_NAME);
            // A missing or empty file gives defaults, which are written out at once; a file that
            // parses to null also falls back to defaults.
            if (!string.IsNullOrEmpty(deserializeData))
            {
                instance = FileSystem.JsonDeserializer<Settings>(deserializeData);
            }
            else
            {
                instance = new Settings();
                FileSystem.WriteLocalFile(GlobalSettings.LOCAL_SETTINGS_NAME, FileSystem.JsonSerializer(instance));
            }

            if (instance == null)
            {
                instance = new Settings();
            }


            if (instance.GameSettings != null)
            {
                // After JSON loading, GameSettings holds a generic JSON object, so it is turned
                // back into text and read again as T.
                instance.GameSettings = FileSystem.JsonDeserializer<T>(instance.GameSettings.ToString());
            }
            else
            {
                instance.GameSettings = new T();
            }

            if (instance.GameData == null)
            {
                instance.GameData = new Dictionary<string, object>();
            }

            if (string.IsNullOrEmpty(instance.PlayerId))
            {
                // A generated id is written to the file only when SaveSettings runs, as Initialize
                // does.
                instance.PlayerId = CreatePlayerId(); 
            }
        }

       public static void LoadComponentsData()
        {  
            foreach (var component in instance.WritableComponetns)
            {
                component.Load(instance.CompontentData);  
            }
        }
        /// <summary>
        /// Only updates the dictionary in memory; call SaveSettings to write it to the file.
        /// </summary>
        public static void SaveComponentsData()
        {

            foreach (var component in instance.WritableComponetns)
            {
                component.Save(instance.CompontentData);
            }
        }

        /// <summary>
        /// Returns 16 characters, each drawn from the 36 lowercase letters and digits, using a new
        /// Random for each call.
        /// </summary>
        public static string CreatePlayerId()
        {
            string source = "abcdefghijklmnopqrstuvwxyz0123456789";
            string destination = "";

            Random random = new Random();
            for(int i =0; i<16; i++)
            {
                destination += source[random.Next(source.Length)];
            }
            return destination;
        }
    }
}
