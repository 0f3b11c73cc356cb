using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RunTheShadow_Episode2.welvizo
{
    public static class Primitives
    {
        private static Texture2D pixel;

        /// <summary>
        /// Draws a line as a white pixel stretched from point1 to point2, thickness pixels wide.
        /// </summary>
        public static void DrawLine(SpriteBatch spriteBatch, Vector2 point1, Vector2 point2, Color color, float thickness = 1f)
        {
            if (pixel == null)
            {
                pixel = new Texture2D(spriteBatch.GraphicsDevice, 1, 1);
                pixel.SetData(new[] { Color.White });
            }
            var edge = point2 - point1;
            spriteBatch.Draw(pixel, point1, null, color, (float)Math.Atan2(edge.Y, edge.X), new Vector2(0f, 0.5f), new Vector2(edge.Length(), thickness), SpriteEffects.None, 0f);
        }
    }
}
