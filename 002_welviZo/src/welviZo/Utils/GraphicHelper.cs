using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace welviZo.Utils
{
    public class GraphicHelper
    {

        public static Color MixColor(Color color1, Color color2, float value)
        {
            // value 1 gives color1 and 0 gives color2; 0.25 gives 75% color2.
            return Color.Lerp(color1, color2, 1f - value);
        }

        /// <summary>
        /// Every line keeps a trailing space, and the fit test leaves out the new word's space.
        /// With maxWidth 100, space 5 and words 40 wide, two words fit (width 90) and the third
        /// starts a new line.
        /// </summary>
        public static string[] WrapText(SpriteFont font, string text, float maxWidth)
        {
            //wrap text
            string[] Words = text.Split(' ');

            List<string> lines = new List<string>();

            float width = 0;

            float SpaceWidth = font.MeasureString(" ").X;

            int index = 0;

            lines.Add(string.Empty);

            foreach (string Word in Words)
            {
                Vector2 Size = font.MeasureString(Word);

                if (width + Size.X < maxWidth)
                {
                    lines[index] += Word + " ";
                    width += Size.X + SpaceWidth;
                }
                else
                {
                    lines.Add(Word + " ");
                    width = Size.X + SpaceWidth;
                    index++;
                }
            }

            return lines.ToArray();
        }
    }
}
