/*
 * Declares a static helper taking a graphics device, an image URL and a texture-or-exception
 * callback.
 */
using Microsoft.Xna.Framework.Graphics;

namespace welviZo.Network
{
    internal class ImageDownload
    {
        internal static void GetImageFromURL(GraphicsDevice graphics, string imageUrl, System.Action<Texture2D, System.Exception> callback)
        {
        }
    }
}
