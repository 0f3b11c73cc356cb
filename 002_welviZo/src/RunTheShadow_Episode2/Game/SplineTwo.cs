/*
 * Declares a class whose only member is a private list of Vector2 control points.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2.Game
{
    public class SplineTwo
    {
        private List<Vector2> mControlPoints = new List<Vector2>();
    }
}
