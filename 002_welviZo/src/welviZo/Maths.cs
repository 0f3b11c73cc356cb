/*
 * Shared float constants (a comparison tolerance, very large limits, and fractions and multiples
 * of pi) plus an inclusive range check used across the engine.
 */
using Microsoft.Xna.Framework;
using System;

namespace welviZo
{
    public static class Maths
    {
        public const float EPSILON = 0.0000001f;

        public const float INFINITY = 1001001f * 100.0f;

        public const float MAXFLOAT = 3.4028235E+38f;

        public const float PI = (float)Math.PI;

        public const float PI_X_2 = PI * 2;

        public const float PI2 = PI / 2.0f;

        public const float PI4 = PI / 4.0f;

        #region Number

        public static bool Between(float value, float min, float max)
        {
            // Both ends count as inside, so Between(5, 5, 10) and Between(10, 5, 10) are both
            // true.
            return value >= min && value <= max;
        }

        #endregion
        
    }
}
