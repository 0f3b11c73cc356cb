/*
 * Draws the Rectangle region of a texture it holds directly, with the node's colour, opacity,
 * rotation, origin and scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.SceneSystem;

namespace welviZo.Graphics
{
    public class TextureSprite : GraphicNode
    {
        public TextureSprite(string name, Rectangle rectangle, Texture2D texture) : base(name)
        {
            Rectangle = rectangle;
            Texture = texture;
        }

        public Rectangle Rectangle { get; set; }   // to print from texture 
        public Texture2D Texture { get; set; }

        public override void Draw()
        {
            if (Visible)
            {
            // Offset is not added here, and Rotation goes to SpriteBatch unchanged, so it must be
            // in radians.
            Director.SpriteBatch.Draw(
                Texture,
                Position, Rectangle, Color*Opacity,
                Rotation,
                Origin, Scale,
                SpriteEffects.None,
                0
                );
            }
            base.Draw();
        }
    }
}
