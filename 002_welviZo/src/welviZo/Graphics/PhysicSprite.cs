/*
 * A NamedSprite with a centred origin from the texture named by Name; it adds no behaviour, and
 * Dispose only calls the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;

namespace welviZo.Graphics
{
    public class PhysicSprite : NamedSprite
    {

        public PhysicSprite(string name) : base(name)
        {
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
