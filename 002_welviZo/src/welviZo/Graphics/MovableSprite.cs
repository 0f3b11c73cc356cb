/*
 * A NamedSprite with a centred origin that adds Direction and Speed fields; nothing here reads
 * them.
 */
using Microsoft.Xna.Framework;

namespace welviZo.Graphics
{
    public class MovableSprite : NamedSprite
    {
        public Vector2 Direction;
        public float Speed;

        public MovableSprite(string name) : base(name, true)
        {
        }
    }
}
