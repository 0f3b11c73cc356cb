/*
 * Draws a text string at Position plus Offset, using a font that is either given directly or
 * looked up by the node's name, aligned by FontAlign and scaled by Scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Assets;
using welviZo.SceneSystem;

namespace welviZo.Graphics
{
    public class SpriteText : GraphicNode
    {
        public FontAlign FontAlign = Graphics.FontAlign.Center;
        /// <summary>
        /// This field hides the inherited Offset property. Draw here reads the field, while
        /// GraphicNode.Update reads the property when following a parent.
        /// </summary>
        public Vector2 Offset = Vector2.Zero;

        public SpriteText(string name, SpriteFont font) : base(name)
        {
            Font = font;
            Text = "";
        }

        public SpriteText(string name, SpriteFont font, string text) : base(name)
        {
            Font = font;
            Text = text;
        }

        public SpriteText(string name) : base(name)
        {
            Font = AssetsManager.Fonts[name];
            Text = "";
        }

        public SpriteText(string name, string text) : base(name)
        {
            Font = AssetsManager.Fonts[name];
            Text = text;
        }

        public SpriteFont Font { get; set; }
        public bool AutoCenterOrigin { get; set; }
        public bool LeftOrigin { get; set; }
        public string Text { get; set; }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw()
        {
            if (Visible)
            {
                // Rotation and Origin are not passed, so this Draw never rotates the text.
                Director.SpriteBatch.DrawStringAligment(Font, Text, Position + Offset, Color * Opacity, FontAlign, Scale);
            }

            base.Draw();
        }
    }
}
