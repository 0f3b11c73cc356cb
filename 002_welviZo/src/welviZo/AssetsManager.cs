using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using welviZo.Audio;

namespace welviZo
{
    /// <summary>
    /// Loaded content shared by every scene, keyed by asset name.
    /// </summary>
    public static class AssetsManager
    {
        public static Dictionary<string, Texture2D> Textures = new Dictionary<string, Texture2D>();
        public static Dictionary<string, SpriteFont> Fonts = new Dictionary<string, SpriteFont>();
        public static Dictionary<string, SoundPool> SoundEffects = new Dictionary<string, SoundPool>();
        public static Dictionary<string, Song> Songs = new Dictionary<string, Song>();

        /// <summary>
        /// Loads the texture once and returns its name, as StartScreen.AddTexture does.
        /// </summary>
        public static string AddTexture(string name)
        {
            if (!Textures.ContainsKey(name))
                Textures.Add(name, Director.ContentManager.Load<Texture2D>(name));
            return name;
        }
    }

    public interface IReusable
    {
        void ResetState();
    }

    public interface ICreation<T>
    {
        T Create();
    }
}
