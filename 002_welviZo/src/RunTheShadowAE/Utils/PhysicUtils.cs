using FarseerPhysics;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework;

namespace RunTheShadowAE.Utils
{
    public static class PhysicUtils
    {
        /// <summary>
        /// The corners of a box of the given size in pixels, centred on the origin, in simulation
        /// units.
        /// </summary>
        public static Vertices CreateSquareVertices(Vector2 size)
        {
            var half = ConvertUnits.ToSimUnits(size / 2f);
            return new Vertices
            {
                new Vector2(-half.X, -half.Y),
                new Vector2(half.X, -half.Y),
                new Vector2(half.X, half.Y),
                new Vector2(-half.X, half.Y)
            };
        }

        public static Vector2 ToDisplayUnits(Vector2 simUnits)
        {
            return ConvertUnits.ToDisplayUnits(simUnits);
        }
    }
}
