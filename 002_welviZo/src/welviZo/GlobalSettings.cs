/*
 * Static values shared by the engine, such as the transition time, dialog dimming, the settings
 * file name and the default font, plus helpers that read the player id from Settings.
 */
using System;
using Microsoft.Xna.Framework;

namespace welviZo
{
    public class GlobalSettings
    {



        /// <summary>
        /// Length of a page transition: half a second.
        /// </summary>
        public static TimeSpan PageTransition = TimeSpan.FromSeconds(0.5f); 
        public static float DIALOG_BACKGROUND_OPACITY = 0.85f;
        public static string LOCAL_SETTINGS_NAME = "settings.dat";
        public static string DEFAULT_BUTTON_FONT = "font/cartoon22";
        public static string ApplicationGUID = "00000000-0000-0000-0000-000000000000";
        public static string OFFLINE_ADS_ADRESS = "Assets\\ads\\storage.welvizo";
        private static readonly string DEFAULT_ADS_FILE_ADRESS = "http://www.adserver.example/lab/ads_wp/read.php?id=sf&appid={0}&token={1}";

        private static string playerGuid;

        public string PlayerId = "";

        /// <summary>
        /// The player's id from the settings, the one scores are sent under; without one this caches
        /// and returns the fixed text "Emulator".
        /// </summary>
        public static string GetWindowsLiveAnonymousID()
        {
            // The first result is cached for the rest of the run, so a later change to
            // Settings.Instance.PlayerId is not seen here.
            if (string.IsNullOrEmpty(playerGuid))
            {
                string idValue = Settings.Instance.PlayerId;

                if (string.IsNullOrEmpty(idValue))
                {
                    idValue = "Emulator";
                }

                playerGuid = idValue;
            }

            return playerGuid;
        }
        public static Uri GetAdServiceAdress
        {
            // Builds a new Uri on each read: the player id joined to the store id fills the first
            // slot and the current time fills the second, so each read can give a different
            // address.
            get
            {
                var request = string.Format("{0}_{1}", Settings.Instance.PlayerId, "YOUR_STORE_APP_ID");
                return new Uri(string.Format(DEFAULT_ADS_FILE_ADRESS, request, DateTime.Now));
            }
        }
    }
}
