/*
 * Adds nothing to StaticConvexHull; its constructor only forwards the name and vertices.
 */
using FarseerPhysics.Common;

namespace RunTheShadow_Episode2.Game
{
    class DynamicConvexHull : StaticConvexHull
    {
        public DynamicConvexHull(string name, Vertices vert) : base(name, vert)
        {
        }
    }
}
