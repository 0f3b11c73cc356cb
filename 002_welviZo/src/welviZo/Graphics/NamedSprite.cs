/*
 * Draws one texture from the asset store, looked up by the node's Name on every Draw, at Position
 * plus Offset with the node's colour, opacity, rotation, origin, scale and flip effects. The
 * source region is TextureBound, which is either given or the whole texture. The origin can be
 * centred or put at the top centre.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo.Assets;
using welviZo.Input;
using welviZo.SceneSystem;

namespace welviZo.Graphics
{
    public class NamedSprite : GraphicNode
    {
        public NamedSprite(string name, Rectangle textureBound) : base(name)
        {
            TextureBound = textureBound;
            BoundRectangle = new Rectangle(0, 0, textureBound.Width, textureBound.Height);
            SetCenterOrigin();
        }

        public NamedSprite(string name, bool centerOrigin = true) : base(name)
        {
            // The texture for Name must already be loaded, since its full bounds become both
            // TextureBound and BoundRectangle.
            TextureBound = BoundRectangle = AssetsManager.Textures[Name].Bounds;
            if (centerOrigin) SetCenterOrigin();
        }

        public Rectangle TextureBound { get; set; }

        public SpriteEffects SpriteEffects { get; set; }

        public override void Draw()
        {
            base.Draw();
            // The base Draw runs even when the sprite is hidden; only this sprite's own draw is
            // skipped.
            if (!Visible) return;

            Director.SpriteBatch.Draw(AssetsManager.Textures[Name], Position + Offset, TextureBound, Color*Opacity, Rotation, Origin, Scale,
                SpriteEffects, 0);
        }

        public override void SetCenterOrigin()
        {
            Origin = new Vector2(((float) BoundRectangle.Width)/2, ((float) BoundRectangle.Height)/2);
        }

        public void SetAnchorPoint(AnchorPoint anchorPoint = AnchorPoint.Center)
        {
            switch (anchorPoint)
            {
                case AnchorPoint.Center:
                    SetCenterOrigin();
                    break;
                case AnchorPoint.TopCenter:
                    // Integer division: a width of 101 gives origin X 50.
                    Origin = new Vector2((BoundRectangle.Width/2), 0.0f);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("anchorPoint");
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
