/*
 * Extension helpers for drawing textures and text around a centre point, plus small touch and
 * sequence utilities. The string-named DrawCentered overload and DrawStringAligment read shared
 * asset tables, so those assets must be loaded first. Every drawing method must be called between
 * SpriteBatch.Begin and End. Rotation arguments are in degrees and are converted to radians before
 * drawing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using gartaZa.Engine.Input;
using welviZo.Base;
using welviZo.Graphics;
using welviZo.Input;  
using Rectangle = Microsoft.Xna.Framework.Rectangle;

namespace welviZo
{
    
    public static class Extensions
    {
 
        public static Vector2 GetCenter(this Texture2D texture)
        {
            return new Vector2(texture.Width,texture.Height) /2f;
        }

        /// <summary>
        /// Lazy: the action runs only as the result is enumerated, once per item for each
        /// enumeration, so calling this without iterating does nothing.
        /// </summary>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
        {
            foreach (T item in enumeration)
            {
                action(item);
                yield return item;
            }
        }

        public static void ClearTouchBuffer()
        {
            // Reads and discards every queued gesture, so input from before this call is not
            // handled later.
            while (TouchPanel.IsGestureAvailable)
            {
                TouchPanel.ReadGesture();
            }
        }

        public static void DrawCentered(this SpriteBatch batch, string textureName, Vector2 position, Color color,
                                       float rotation = 0.0f, Microsoft.Xna.Framework.Rectangle? sourceRectangle = null,
                                        float scale = 1.0f, SpriteEffects effect = SpriteEffects.None)
        {
            // The origin is half the drawn area, either the full texture or the source rectangle,
            // so the image rotates and scales about its centre. Integer division drops half a
            // pixel on odd sizes; for example, 65 wide gives an origin x of 32.
            if(sourceRectangle == null)
            {
            batch.Draw(AssetsManager.Textures[textureName], position, AssetsManager.Textures[textureName].Bounds,
                       color, MathHelper.ToRadians(rotation),
                       new Vector2(AssetsManager.Textures[textureName].Bounds.Width / 2,
                                   AssetsManager.Textures[textureName].Bounds.Height / 2), scale, effect, 0.0f);
            }else
            {
                 batch.Draw(AssetsManager.Textures[textureName], position, sourceRectangle,
                       color, MathHelper.ToRadians(rotation),
                       new Vector2(sourceRectangle.Value.Width / 2,
                                   sourceRectangle.Value.Height / 2), scale, effect, 0.0f);
            }
        }


        public static void DrawCentered(this SpriteBatch spriteBatch,Texture2D texture2D,Vector2 position,Color color,Vector2 scale,float rotation = 0.0f)
        {
            Vector2 center = new Vector2(texture2D.Width, texture2D.Height)/2f;
            spriteBatch.Draw(texture2D,position,texture2D.Bounds,color, MathHelper.ToRadians(rotation),
                center,scale,
                             SpriteEffects.None, 0.0f);
        }

        public static void DrawCentered(this SpriteBatch spriteBatch, Texture2D texture2D, Vector2 position, Color color)
        {
            // Offsets the position instead of setting an origin, so there is no rotation or
            // scaling; a 64 by 32 texture at (100, 100) is drawn from (68, 84).
            spriteBatch.Draw(texture2D, position - new Vector2(texture2D.Width, texture2D.Height)/2f, color);
        }

        public static void DrawCentered(this SpriteBatch spriteBatch, Texture2D texture2D,Rectangle source, Vector2 position, Color color)
        {
            spriteBatch.Draw(texture2D, position - new Vector2(source.Width, source.Height)/2f, source, color);
        }

         /// <summary>
         /// A width of -1 turns truncation off, and center is the default alignment. Scale is
         /// applied around the chosen origin.
         /// </summary>
         public static void DrawStringAligment(this SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position, Color color, FontAlign align = FontAlign.Center, Vector2? scale = null, int width = -1)
        {
            // Size is measured again after truncation, so the origin is based on the shortened
            // string.
            Vector2 fontSize = font.MeasureString(text);

            Vector2 origin = Vector2.Zero;
            Vector2 drawScale = Vector2.One;

            if (width > -1)
            {

                Vector2 truncatedSize = font.MeasureString(text);

                // The ellipsis is appended, and then each pass removes one real character: "Hello"
                // becomes "Hell...", then "Hel...", until the text fits or only one character plus
                // the ellipsis is left.
                if (truncatedSize.X > width)
                {
                    text += "...";
                    do
                    {
                        text = text.Substring(0, text.Length - 1 - 3) + "...";
                        truncatedSize = font.MeasureString(text);
                    }
                    while (text.Length > 4 && truncatedSize.X > width);
                    fontSize = truncatedSize;
                }
            }

            if (scale != null)
                drawScale = scale.Value;

            // Center puts the text's middle on position. Left uses the right edge as origin, so
            // the text ends at position. LeftCenter starts at position, vertically centred. Right
            // puts the top-right corner there. Any other value keeps the top-left at position.
            if(align == FontAlign.Center)
            origin = new Vector2(fontSize.X / 2, fontSize.Y / 2);

                if (align == FontAlign.Left)
                    origin = new Vector2((fontSize.X), fontSize.Y / 2);          
                    
                    if (align == FontAlign.LeftCenter)
                        origin = new Vector2((0), fontSize.Y / 2);
                    if (align == FontAlign.Right)
                        origin = new Vector2((fontSize.X), 0);
                spriteBatch.DrawString(font, text, position, color, 0.0f, origin, drawScale, SpriteEffects.None, 0.0f);
        }
    }
}
