/*
 * Builds a sampled Catmull-Rom curve through a list of control points and finds positions on it by
 * distance travelled. AddPoint appends a point and rebuilds Path through CreatePath, which samples
 * each interior segment about 32 units apart with help from Derviative. ComputeLength then turns
 * Path into the running-distance table Lengths, and GetPointAt uses that table to pick a segment
 * and interpolate inside it, treating Path as a closed loop. Only ComputeLength refreshes Lengths,
 * so it has to run after the last change to Path and before GetPointAt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2.Game
{
    public class SplinePath
    {
        public List<Vector2> ControlPoint = new List<Vector2>();
        /// <summary>
        /// Length of the open sampled path from Path[0] to its last sample, without the closing
        /// segment.
        /// </summary>
        public float Length;
        /// <summary>
        /// Running distances: entry i is the distance up to Path[i], and one extra final entry adds
        /// the closing segment, for Path.Count + 1 entries.
        /// </summary>
        public List<float> Lengths = new List<float>();
        public List<Vector2> Path = new List<Vector2>();
        public float TotalLength;

        public void AddPoint(Vector2 point)
        {
            ControlPoint.Add(point);
            // Rebuilds the whole Path on every call but leaves Lengths alone, so ComputeLength
            // must follow before any GetPointAt.
            CreatePath(32, ControlPoint.ToArray());
        }

        public virtual void ComputeLength()
        {
            Lengths = new List<float>();
            float l = 0f;
            Lengths.Add(l);
            for (int i = 1; i < Path.Count; i++)
            {
                l += Vector2.Distance(Path[i - 1], Path[i]);
                Lengths.Add(l);
            }
            Length = l;
            // The loop is closed with the straight distance from the last control point to the
            // first, not between the Path endpoints. ControlPoint.Last() throws if no point has
            // been added.
            l += Vector2.Distance(ControlPoint.Last(), ControlPoint.First());
            Lengths.Add(l);
        }

        public virtual Vector2 GetPointAt(float distance)
        {
            int points = Path.Count;
            float overallLength = Lengths[Lengths.Count - 1];
            // Wraps the distance into a single lap, e.g. distance 250 with overallLength 100 gives
            // 50. A negative distance stays negative, matches no segment and returns Vector2.Zero.
            float rdist = distance - ((int) (distance/overallLength))*overallLength;
            int index = -1;
            // Finds the segment whose running range holds rdist, e.g. Lengths [0, 10, 25] with
            // rdist 15 gives index 1.
            for (int i = 0; i < Lengths.Count; i++)
            {
                if (rdist >= Lengths[i] && rdist < Lengths[i + 1])
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                return Vector2.Zero;
            }
            float d = Lengths[index + 1] - Lengths[index];
            // Fraction along the segment; in the example above d is 15 and g is 1/3.
            float g = (rdist - Lengths[index])/d;
            // Neighbours wrap modulo the sample count, so segments near either end borrow samples
            // from the other end of Path.
            int previousIndex = (index - 1 + points)%points;
            int nextIndex = (index + 1 + points)%points;
            int afterNextIndex = (index + 2 + points)%points;

            return Vector2.CatmullRom(Path[previousIndex], Path[index], Path[nextIndex], Path[afterNextIndex], g);
        }

        /// <summary>
        /// For each segment between the second and the third-to-last control point, step is divided
        /// by the length of the curve's tangent at v, so samples lie about step units apart.
        /// </summary>
        public void CreatePath(int step, Vector2[] controlPoints)
        {
            Path = new List<Vector2>();
            // Each i makes one segment from controlPoints[i] to controlPoints[i + 1], so n points
            // give n - 3 segments and fewer than four give an empty Path.
            for (int i = 1; i < controlPoints.Length - 2; i++)
            {
                float v = 0f;
                while (v <= 1f)
                {
                    var first = controlPoints[i - 1];
                    var second = controlPoints[i];
                    var third = controlPoints[i + 1];
                    var fourth = controlPoints[i + 2];
                    Vector2 point;
                    Vector2.CatmullRom(ref first, ref second, ref third, ref fourth, v, out point);
                    Path.Add(point);
                    // The tangent's length turns the step in units into a step in v.
                    Vector2 derivative = Derviative(first, second, third, fourth, v);
                    float tangentLength = (float) Math.Sqrt(derivative.X*derivative.X + derivative.Y*derivative.Y);
                    // A zero tangentLength gives an infinite increment and ends the segment after one
                    // sample.
                    v += step/tangentLength;
                }
            }
        }

        /// <summary>
        /// Samples exactly like CreatePath but returns a new list and leaves every SplinePath
        /// instance untouched.
        /// </summary>
        public static List<Vector2> CreateWorldPath(int step, Vector2[] controlPoints)
        {
            List<Vector2> points = new List<Vector2>();

            for (int i = 1; i < controlPoints.Length - 2; i++)
            {
                float v = 0f;
                while (v <= 1f)
                {
                    var first = controlPoints[i - 1];
                    var second = controlPoints[i];
                    var third = controlPoints[i + 1];
                    var fourth = controlPoints[i + 2];
                    Vector2 point;
                    Vector2.CatmullRom(ref first, ref second, ref third, ref fourth, v, out point);
                    points.Add(point);
                    Vector2 derivative = Derviative(first, second, third, fourth, v);
                    float tangentLength = (float) Math.Sqrt(derivative.X*derivative.X + derivative.Y*derivative.Y);
                    v += step/tangentLength;
                }
            }

            return points;
        }

        /// <summary>
        /// Tangent of the Catmull-Rom segment at t, the derivative of the curve that
        /// Vector2.CatmullRom evaluates. At t = 0 it is half of p2 - p0, e.g. p0 (0,0) and p2
        /// (64,0) give (32,0), so a step of 32 moves v by 1.
        /// </summary>
        public static Vector2 Derviative(Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3, float t)
        {
            return new Vector2
                         {
                             X =
                                 (float)
                                 (0.5*
                                  (-p0.X + p2.X + 2*(2*p0.X - 5*p1.X + 4*p2.X - p3.X)*t +
                                   3*(-p0.X + 3*p1.X - 3*p2.X + p3.X)*t*t)),
                             Y =
                                 (float)
                                 (0.5*
                                  (-p0.Y + p2.Y + 2*(2*p0.Y - 5*p1.Y + 4*p2.Y - p3.Y)*t +
                                   3*(-p0.Y + 3*p1.Y - 3*p2.Y + p3.Y)*t*t))
                         };
        }
    }
}
