using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace welviZo.Utils
{
    /// <summary>
    /// Builds textures pixel by pixel and draws lines and filled rectangles with SpriteBatch.
    /// Initalize must store the GraphicsDevice before any generate or first draw call. Every
    /// GenerateRectangle and GenerateCircle call creates a new texture, which the caller owns. The
    /// shared texture field is simply overwritten each time. The line and rectangle drawers instead
    /// lazily create and keep one white pixel each, which is tinted by color and stretched by
    /// scale.
    /// </summary>
    public class TextureGenerator
    {
        private static GraphicsDevice graphics;
        /// <summary>
        /// Holds only the most recently generated texture. Callers should keep the returned
        /// reference.
        /// </summary>
        private static Texture2D texture;
        private static Texture2D lineTexture;


        /// <summary>
        /// Must run first, since every texture created here uses this device.
        /// </summary>
        public static void Initalize(GraphicsDevice graphicsDevice)
        {
            graphics = graphicsDevice;
        }

        public static Texture2D GenerateRectangle(Rectangle rectangle, Color color, Color boarderColor, int boarderWidth)
        {
            // Fill and border alpha are both 1, so the Rectangle's colors become opaque.
            return GenerateRectangle(rectangle.Width, rectangle.Height, color, boarderColor, boarderWidth, 1, 1);
        }

        public static Texture2D GenerateRectangle(int width, int height, Color color)
        {
            // Border width 0 means no pixel is treated as border, so the result is a solid fill.
            return GenerateRectangle(width, height, color, Color.Transparent, 0, 1, 1);
        }

        public static Texture2D GenerateRectangle(int width, int height, Color color, Color boarderColor)
        {
            return GenerateRectangle(width, height, color, boarderColor, 1, 1, 1);
        }

        public static Texture2D GenerateRectangle(int width, int height, Color color, Color boarderColor, int boarderWidth)
        {
            return GenerateRectangle(width, height, color, boarderColor, boarderWidth, 1, 1);
        }

        public static Texture2D GenerateRectangle(int width, int height, Color color, Color boarderColor, int boarderWidth, float alpha)
        {
            return GenerateRectangle(width, height, color, boarderColor, boarderWidth, alpha, 1);
        }

        public static Texture2D GenerateRectangle(int width, int height, Color color, Color boarderColor, int boarderWidth, float alpha, float boarderAlpha)
        {
            if (width <= 0 || height <= 0)
                return GenerateRectangle(1, 1, color, boarderColor, boarderWidth, alpha, boarderAlpha);

            // Alpha in 0..1 becomes a byte, truncated. For example, 0.5 gives 127. The colors' own
            // alpha is ignored.
            Color fillColor = new Color(color.R, color.G, color.B, (byte)(255 * alpha));
            Color borderColor = new Color(boarderColor.R, boarderColor.G, boarderColor.B, (byte)(255 * boarderAlpha));

            texture = new Texture2D(graphics, width, height, false, SurfaceFormat.Color);

            Color[] data = new Color[texture.Width * texture.Height];
            for (int w = 0; w < texture.Width; w++)
            {
                for (int h = 0; h < texture.Height; h++)
                {
                    // A pixel is border when it lies within boarderWidth of any edge. For a 4×3
                    // texture with width 1, only (1,1) and (2,1) are filled; the other 10 pixels
                    // are border.
                    if (w < boarderWidth || w >= texture.Width - boarderWidth && w <= texture.Width || h < boarderWidth || h >= texture.Height - boarderWidth && h <= texture.Height)
                        data[w + h * width] = borderColor;
                    else
                        data[w + h * width] = fillColor;
                }
            }

            texture.SetData(data);
            return texture;

        }

        private void Swap(ref float a, ref float b)
        {
            var temp = a;
            a = b;
            b = temp;
        }

        public static Texture2D GenerateCircle(int radius, Color color)
        {
            // No border ring is drawn here. Fill alpha is taken from the color's own alpha.
            return GenerateCircle(radius, color, Color.White, 0, color.A / 255f, 0f);
        }

        public static Texture2D GenerateCircle(int radius, Color color, Color boarderColor)
        {
            return GenerateCircle(radius, color, boarderColor, 1, color.A / 255f, boarderColor.A / 255f);
        }

        public static Texture2D GenerateCircle(int radius, Color color, Color boarderColor, float boarderWidth)
        {
            return GenerateCircle(radius, color, boarderColor, boarderWidth, color.A / 255f, boarderColor.A / 255f);
        }

        public static Texture2D GenerateCircle(int radius, Color color, Color boarderColor, float boarderWidth, float alpha, float boarderAlpha)
        {
            int x = 0;
            // y starts at -1 because it is incremented at the start of each row, including the
            // first, so the first row is y = 0.
            int y = -1;

            // Two pixels of padding on each side. For example, radius 10 gives a 24×24 texture
            // centered at (11.5, 11.5).
            int diameter = (radius + 2) * 2;
            Vector2 Center = new Vector2((diameter - 1) / 2f, (diameter - 1) / 2f);

            texture = new Texture2D(graphics, diameter, diameter, false, SurfaceFormat.Color);

            Color[] data = new Color[diameter * diameter];
            for (int i = 0; i < data.Length; i++)
            {
                if (i % diameter == 0)
                    y++;
                x = i % diameter;

                Vector2 offset = new Vector2(x, y) - Center;
                var distance = offset.Length();
                // Outside the radius is transparent. The ring from radius - boarderWidth up to the
                // radius takes the border color. Everything nearer the center takes the fill.
                if (distance > radius)
                    data[i] = Color.Transparent;
                else if (distance > radius - boarderWidth)
                {
                    data[i] = new Color(boarderColor.R, boarderColor.G, boarderColor.B, (byte)(255 * boarderAlpha));
                }
                else
                    data[i] = new Color(color.R, color.G, color.B, (byte)(255 * alpha));
            }
            texture.SetData(data);
            return texture;

        }

        /// <summary>
        /// Shared by two DrawLine overloads, so whichever is called first creates the white pixel
        /// once.
        /// </summary>
        static bool firstFrame = true;
        public static void DrawLine(SpriteBatch spriteBatch, welviZo.Graphics.Line line)
        {
            // Forwards the line's own endpoints and color.
            DrawLine(spriteBatch, line.Start, line.End, line.Color);
        }


        public static void DrawLine(SpriteBatch spriteBatch, Vector2 point1, Vector2 point2)
        {
            if (firstFrame)
            {
                lineTexture = new Texture2D(graphics, 1, 1, false, SurfaceFormat.Color);
                lineTexture.SetData<Color>(new Color[] { Color.White });
                firstFrame = false;
            }
            // The pixel is rotated by the segment's angle and stretched to its length by 2 px. The
            // line therefore starts at point1 and is 2 px thick.
            var angle = (float)Math.Atan2(point2.Y - point1.Y, point2.X - point1.X);
            var length = Vector2.Distance(point1, point2);

            // This overload always draws red at 70% opacity.
            spriteBatch.Draw(lineTexture, point1, null,
                 Color.Red * 0.7f, angle, Vector2.Zero, new Vector2(length, 2f),
                 SpriteEffects.None, 0);
        }

        public static void DrawLine(SpriteBatch spriteBatch, Vector2 point1, Vector2 point2,Color color)
        {
            if (firstFrame)
            {
                

                lineTexture = new Texture2D(graphics, 1, 1, false, SurfaceFormat.Color);
                lineTexture.SetData<Color>(new Color[] { Color.White });
                    firstFrame = false;
            }
            var angle = (float)Math.Atan2(point2.Y - point1.Y, point2.X - point1.X);
            var length = Vector2.Distance(point1, point2);

            spriteBatch.Draw(lineTexture, point1, null,
                 color, angle, Vector2.Zero, new Vector2(length, 2f),
                 SpriteEffects.None, 0);
        }

        public static void DrawLine(SpriteBatch spriteBatch, Vector2 point1, Vector2 point2, ref Texture2D lineTextures, Color color)
        {
          

            var angle = (float)Math.Atan2(point2.Y - point1.Y, point2.X - point1.X);
            var length = Vector2.Distance(point1, point2);

            // Uses the caller's texture, so it needs no Initalize and never reads firstFrame.
            spriteBatch.Draw(lineTextures, point1, null,
                 color, angle, Vector2.Zero, new Vector2(length, 2f),
                 SpriteEffects.None, 0);
        }

        private static Texture2D rectangleTexture;

        public static void DrawRectangle(SpriteBatch spriteBatch, Rectangle coords, Color color)
        {
            if (rectangleTexture == null)
            {
                rectangleTexture = new Texture2D(graphics, 1, 1);
                rectangleTexture.SetData(new Color[] { Color.White }); // so that we can draw whatever color we want on top of it

            }
            // The white pixel is stretched over coords and tinted by color.
            spriteBatch.Draw(rectangleTexture, coords, color);
        }
    }
}
