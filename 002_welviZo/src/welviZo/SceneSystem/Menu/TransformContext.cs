/*
 * Holds a width and a height as public integer fields.
 */
namespace welviZo.SceneSystem.Menu
{
    using Microsoft.Xna.Framework;

    public class TransformContext
    {
        public int Width;
        public int Height;
    }
}
