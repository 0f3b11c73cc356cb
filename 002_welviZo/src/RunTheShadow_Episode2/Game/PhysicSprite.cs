/*
 * A sprite whose position and rotation live in an optional physics body. While a body is set,
 * reads come from it and writes go to it, converted between simulation and display units. Without
 * a body, the plain sprite values are used.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using welviZo.Graphics;

namespace RunTheShadow_Episode2.Game
{
    public class PhysicSprite : NamedSprite
    {
        public Body Body;

        public PhysicSprite(string name)
            : base(name, true)
        {
        }

        public override Vector2 Position
        {
            get
            {
                return Body != null ? ConvertUnits.ToDisplayUnits(Body.Position) : base.Position;
            }
            set
            {
                // Both are written, so the sprite's own value also holds the last position set.
                if (Body != null)
                    Body.Position = ConvertUnits.ToSimUnits(value);
                base.Position = value;
            }
        }

        public override float Rotation
        {
            get
            {
                if (Body != null)
                    return Body.Rotation;
                return base.Rotation;
            }

            set
            {
                // Rotation is written to only one place: the body if there is one, otherwise the
                // sprite.
                if (Body != null)
                    Body.Rotation = value;
                else
                    base.Rotation = value;
            }
        }

        public static PhysicSprite Create(World world, string textureName)
        {
            var s = new PhysicSprite(textureName);
            // The body matches the sprite's bound rectangle at density 1, placed at the origin,
            // with the sprite as its user data.
            s.Body = BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(s.BoundRectangle.Width), ConvertUnits.ToSimUnits(s.BoundRectangle.Height), 1f, Vector2.Zero, s);
            return s;
        }

        public override void Dispose()
        {
            if (Body != null)
                Body.Dispose();
            base.Dispose();
        }
    }
}
