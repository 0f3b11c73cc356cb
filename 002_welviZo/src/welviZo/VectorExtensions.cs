/*
 * Extension and helper methods for 2D vectors: angle and vector conversions in radians,
 * perpendiculars, Vector2/Vector3/Point conversions, and a test of whether a line segment meets a
 * rectangle. LineCrossRectangle builds the rectangle's four edges and checks each against the
 * segment with LineIntersectsLine. It also checks whether the segment lies wholly inside.
 */
using System;
using Microsoft.Xna.Framework;

namespace welviZo
{
    public static class VectorExtensions
    {
        /// <summary>
        /// Get the vector from angle and distance.
        /// </summary>
        public static Vector2 AngleToVector(float angle, float distance, Vector2 centre)
        {
            // Angle is in radians. For example, angle π/2, distance 2 and centre (1,1) give about
            // (1,3).
            return new Vector2(
                                (float)(distance * Math.Cos(angle)),
                                (float)(distance * Math.Sin(angle))
                              ) + centre;
        }

        public static Vector2 AngleToVector(this float angle)
        {
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }
        /// <summary>
        /// Get the angle that a vector is facing.
        /// </summary>
        public static float VectorToAngle(this Vector2 vector)
        {
            return (float)Math.Atan2(vector.Y, vector.X);
        }

        /// <summary>
        /// Get the perpendicular to the given vector.
        /// </summary>
        public static Vector2 Perpendicular(this Vector2 vector)
        {
            // Swaps the components and negates the new X. For example, (1,0) becomes (0,1).
            return new Vector2(-vector.Y, vector.X);
        }

        public static Vector2 ToVector2(this Vector3 vector) { return new Vector2(vector.X, vector.Y); }

        public static Vector3 ToVector3(this Vector2 vector) { return new Vector3(vector.X, vector.Y, 0); }

        /// <summary>
        /// Casting truncates toward zero, so (1.9, -1.9) becomes (1, -1).
        /// </summary>
        public static Point ToPoint(this Vector2 vector) { return new Point((int)vector.X, (int)vector.Y); }

        #region Point/Rectangle
        public static bool LineCrossRectangle(Point p1, Point p2, Rectangle r)
        {
            return LineIntersectsLine(p1, p2, new Point(r.X, r.Y), new Point(r.X + r.Width, r.Y)) 
                || LineIntersectsLine(p1, p2, new Point(r.X + r.Width, r.Y), new Point(r.X + r.Width, r.Y + r.Height))
                || LineIntersectsLine(p1, p2, new Point(r.X + r.Width, r.Y + r.Height), new Point(r.X, r.Y + r.Height))
                || LineIntersectsLine(p1, p2, new Point(r.X, r.Y + r.Height), new Point(r.X, r.Y)) 
                || (r.Contains(p1) && r.Contains(p2));
        }

        /// <summary>
        /// Solves the two segments in parametric form: r is the position along the first segment
        /// and s along the second. The segments meet only when both lie in [0, 1], endpoints
        /// included. For example, (0,0)-(2,2) against (0,2)-(2,0) gives q = -4 and d = -8, so r = s
        /// = 0.5 and they meet at (1,1).
        /// </summary>
        static bool LineIntersectsLine(Point l1p1, Point l1p2, Point l2p1, Point l2p2)
        {
            float q = (l1p1.Y - l2p1.Y) * (l2p2.X - l2p1.X) - (l1p1.X - l2p1.X) * (l2p2.Y - l2p1.Y);
            float d = (l1p2.X - l1p1.X) * (l2p2.Y - l2p1.Y) - (l1p2.Y - l1p1.Y) * (l2p2.X - l2p1.X);

            // A zero denominator means the segments are parallel or collinear. Both cases report
            // no intersection.
            if (d == 0)
            {
                return false;
            }

            float r = q / d;

            q = (l1p1.Y - l2p1.Y) * (l1p2.X - l1p1.X) - (l1p1.X - l2p1.X) * (l1p2.Y - l1p1.Y);
            float s = q / d;

            if (r < 0 || r > 1 || s < 0 || s > 1)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
