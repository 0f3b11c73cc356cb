/*
 * Keeps two ad lists: one read from a local JSON file, with textures loaded through the asset
 * manager, and one fetched from the ad service, whose images are downloaded one by one. Initialize
 * loads the offline list at once and starts the request; the callback either switches to online
 * data or marks the manager Offline. GameToAdvertising serves the online list only when the
 * manager is not Offline and every online image has arrived; otherwise it serves the offline list.
 * GetImage looks textures up by image address in the shared dictionary.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using welviZo.SceneSystem;
using welviZo.Utils;

namespace welviZo.Network
{
    public class AdsManager
    {
        private static AdsManager _instance;
        public bool Initialized;
        public bool Offline;

        private List<AdsApplication> _offlineAdGames = new List<AdsApplication>();

        private List<AdsApplication> _onlineAdGames = new List<AdsApplication>();
        public List<AdsApplication> GameToAdvertising => !Offline && onlineInit ? _onlineAdGames : _offlineAdGames;

        public Dictionary<string, Microsoft.Xna.Framework.Graphics.Texture2D> AdsTextures =
            new Dictionary<string, Texture2D>();

        public static AdsManager Instance => _instance ?? (_instance = new AdsManager());
        private bool offlineInit, onlineInit;
        public void Initialize()
        {
            InitOffline();
            Network.GetStringFromURL(GlobalSettings.GetAdServiceAdress, ((s, e) =>
            {
                if (e != null)
                    Offline = true;
                else
                {
                    _onlineAdGames.Clear();
                    _onlineAdGames = FileSystem.JsonDeserializer<List<AdsApplication>>(s);
                    Offline = false;
                    InitOnline();
                }
            }));
            // Initialized is set as soon as the request starts, before its callback has
            // necessarily run.
            Initialized = true;
        }

        public void InitOffline()
        {
            _offlineAdGames = FileSystem.JsonDeserializer<List<AdsApplication>>(
                FileSystem.ReadTextFromFile(GlobalSettings.OFFLINE_ADS_ADRESS));
            foreach (var ad in _offlineAdGames)
            {
                var imageAddress = ad.ImageAdress;
                // Textures are keyed by image address, so ads sharing an address load their
                // texture once.
                if (!AdsTextures.ContainsKey(imageAddress))
                {
                    AssetsManager.AddTexture(imageAddress);
                    AdsTextures.Add(imageAddress, AssetsManager.Textures[imageAddress]);
                }
            }
        }

        public void InitOnline()
        {
            try
            {
                int index = 0;
                foreach (var ad in _onlineAdGames)
                {
                    var imageAddress = ad.ImageAdress;
                    ImageDownload.GetImageFromURL(Director.GraphicsDevice, imageAddress, ((s, e) =>
                    {
                        if (e == null)
                        {
                            if (!AdsTextures.ContainsKey(imageAddress))
                            {
                                AdsTextures.Add(imageAddress, s);
                                // The counter grows only when a new address is stored, and
                                // onlineInit flips once it equals the number of online ads.
                                if (++index == _onlineAdGames.Count)
                                    onlineInit = true;
                            }
                        }
                        else
                        {
                            Offline = true;
                        }
                    }));
                }
            }
            catch (Exception)
            {
                Offline = true;
            }
        }

        public Texture2D GetImage(AdsApplication app)
        {
            // The dictionary indexer throws KeyNotFoundException when the app's image has not been
            // loaded.
            return AdsTextures[app.ImageAdress];
        }
    }
}
