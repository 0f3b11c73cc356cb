/*
 * A layer that paints a solid color over a width by height area. It builds a one-pixel texture of
 * that color and stretches it through the source rectangle. The layer owns that texture and frees
 * it in Dispose.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace welviZo.SceneSystem
{
    public class ColorLayer : Layer
    {

        readonly Texture2D _texture;

        public ColorLayer(string name, Color layerColor, int width, int height)
            : base(name)
        {
            // A single pixel is enough here, because Draw's source rectangle stretches it to the
            // layer's full size.
            _texture = new Texture2D(Director.GraphicsDevice, 1, 1, false, SurfaceFormat.Color);
            _texture.SetData(new[] { layerColor });

            Size = new Vector2(width, height);
            BoundRectangle = new Rectangle(0, 0, width, height);
            // Position and origin are both the virtual center. At scale 1 with no rotation, the
            // rectangle's top-left therefore lands at (0,0), and rotation pivots around the
            // center.
            Position = Director.VirtualCenter;
            Origin = Director.VirtualCenter;

        }


        public override void Dispose()
        {
            _texture.Dispose();
            base.Dispose();
        }

        public override void Draw()
        {
            Director.SpriteBatch.Draw(_texture, Position, BoundRectangle,
                Color * Opacity, MathHelper.ToRadians(Rotation), Origin, Scale,
                SpriteEffects.None, 0);
            base.Draw();
        }
    }
}
