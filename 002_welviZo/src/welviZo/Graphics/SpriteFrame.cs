/*
 * Holds a source rectangle and its texture, which Sprite reads to pick what to draw; as a node it
 * draws nothing itself, since Draw only calls the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Assets;
using welviZo.SceneSystem;

namespace welviZo.Graphics
{
    public class SpriteFrame : GraphicNode
    {
        public SpriteFrame(string name, Rectangle rectangle, Texture2D texture) : base(name)
        {
            Rectangle = rectangle;
            Texture = texture;
        }

        public Rectangle Rectangle { get; set; }
        public Texture2D Texture { get; set; }

        public override void Draw()
        {
            base.Draw();
        }
    }
}
