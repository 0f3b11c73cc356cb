/*
 * Draws a region of a texture, taken either from a SpriteFrame or from the asset texture named by
 * Name, at Position plus Offset. Setting SpriteFrame copies its rectangle into BoundRectangle,
 * TextureBound and Size. Draw converts Rotation from degrees to radians.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Assets;
using welviZo.Input;
using welviZo.SceneSystem;

namespace welviZo.Graphics
{
    public class Sprite : GraphicNode
    {
        private SpriteFrame _spriteFrame;

        public Sprite(string name, SpriteFrame frame) : base(name)
        {
            SpriteFrame = frame;
            BoundRectangle = TextureBound = SpriteFrame.Rectangle;
        }

        public Sprite(string name) : base(name)
        {

            BoundRectangle = TextureBound = AssetsManager.Textures[Name].Bounds;
        }

        /// <summary>
        /// Leaves the frame null and the bounds empty, so Draw falls back to an asset texture named
        /// empty.
        /// </summary>
        public Sprite() : base("empty")
        {
        }

        public Rectangle TextureBound { get; set; }

        public string TextureName { get; set; }

        public SpriteFrame SpriteFrame
        {
            get { return _spriteFrame; }
            set
            {
                // Assigning null throws here, since the setter reads the frame's Rectangle.
                _spriteFrame = value;
                BoundRectangle = TextureBound = _spriteFrame.Rectangle;
                Size = new Vector2(_spriteFrame.Rectangle.Width, _spriteFrame.Rectangle.Height);
            }
        }

        public SpriteEffects SpriteEffects { get; set; }

        public override void Draw()
        {
            if (Visible)
            {
                // Draws the BoundRectangle region, not TextureBound, of the frame's texture if
                // built from a frame.
                Director.SpriteBatch.Draw(
                    _spriteFrame?.Texture ?? AssetsManager.Textures[Name],
                    Position + Offset,
                    BoundRectangle,
                    Color * Opacity,
                    MathHelper.ToRadians(Rotation),
                    Origin,
                    Scale,
                    SpriteEffects,
                    0
                    );
            }

            // The base Draw runs after this sprite's own draw, and also when the sprite is hidden.
            base.Draw();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
