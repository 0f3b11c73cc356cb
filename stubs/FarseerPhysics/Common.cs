// Replacement of Farseer Physics (Common, tools, ConvertUnits): own code, only the members the game calls.
using System;
using System.Collections.Generic;
using FarseerPhysics.Common.PolygonManipulation;
using Microsoft.Xna.Framework;

namespace FarseerPhysics
{
    /// <summary>Pixels and metres at 100 pixels per metre (Model.PIXELS_PER_METER).</summary>
    public static class ConvertUnits
    {
        /// <summary>
        /// The ratio is fixed at 100 here, whereas Farseer's ConvertUnits lets it be changed with
        /// SetDisplayUnitToSimUnitRatio.
        /// </summary>
        private const float DisplayPerSim = 100f;

        public static float ToSimUnits(float displayUnits) { return displayUnits / DisplayPerSim; }

        public static float ToSimUnits(int displayUnits) { return displayUnits / DisplayPerSim; }

        public static Vector2 ToSimUnits(Vector2 displayUnits) { return displayUnits / DisplayPerSim; }

        public static Vector2 ToDisplayUnits(Vector2 simUnits) { return simUnits * DisplayPerSim; }
    }
}

namespace FarseerPhysics.Common
{
    /// <summary>A polygon outline; also read from the level JSON as a list of points.</summary>
    public class Vertices : List<Vector2>
    {
        public Vertices()
        {
        }

        public Vertices(IList<Vector2> vertices) : base(vertices)
        {
        }

        internal static float Cross(Vector2 a, Vector2 b, Vector2 c)
        {
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }

        /// <summary>Shoelace area, positive for counter-clockwise order in a y-up frame.</summary>
        internal float SignedArea()
        {
            float a = 0;
            for (int i = 0; i < Count; i++)
            {
                Vector2 p = this[i], q = this[(i + 1) % Count];
                a += p.X * q.Y - q.X * p.Y;
            }
            return a / 2;
        }

        /// <summary>Area centroid; the mean of the points when the area is zero.</summary>
        public Vector2 GetCentroid()
        {
            float a = 0;
            Vector2 c = Vector2.Zero, sum = Vector2.Zero;
            for (int i = 0; i < Count; i++)
            {
                Vector2 p = this[i], q = this[(i + 1) % Count];
                float cr = p.X * q.Y - q.X * p.Y;
                a += cr;
                c += (p + q) * cr;
                sum += p;
            }
            if (Math.Abs(a) < 1e-9f)
                return Count == 0 ? Vector2.Zero : sum / Count;
            return c / (3 * a);
        }

        /// <summary>1 inside, 0 on an edge, -1 outside (winding number).</summary>
        public int PointInPolygon(ref Vector2 point)
        {
            int winding = 0;
            for (int i = 0; i < Count; i++)
            {
                Vector2 a = this[i], b = this[(i + 1) % Count];
                float cross = Cross(a, b, point);
                if (cross == 0 && Vector2.Dot(point - a, b - a) >= 0 && Vector2.Dot(point - b, a - b) >= 0)
                    return 0;
                if (a.Y <= point.Y)
                {
                    if (b.Y > point.Y && cross > 0)
                        winding++;
                }
                else if (b.Y <= point.Y && cross < 0)
                    winding--;
            }
            return winding != 0 ? 1 : -1;
        }

        public void Translate(Vector2 value)
        {
            for (int i = 0; i < Count; i++)
                this[i] += value;
        }

        public void Scale(Vector2 value)
        {
            Scale(ref value);
        }

        public void Scale(ref Vector2 value)
        {
            for (int i = 0; i < Count; i++)
                this[i] *= value;
        }
    }

    public static class PolygonTools
    {
        private const uint AlphaTolerance = 20;
        private const float HullTolerance = 1.5f;

        /// <summary>
        /// Traces the outer outline of the first solid area (alpha of the packed colour at or above
        /// the tolerance) along the pixel edges, in pixels, then drops staircase points within
        /// 1.5 px. Holes are not traced.
        /// </summary>
        public static Vertices CreatePolygon(uint[] data, int width, bool holeDetection)
        {
            // holeDetection is never read, so the result is the same either way; Farseer's
            // converter also detects holes in the image when it is true.
            int height = data.Length / width;
            Func<int, int, bool> solid = (px, py) => px >= 0 && py >= 0 && px < width && py < height && (data[py * width + px] >> 24) >= AlphaTolerance;
            int start = Array.FindIndex(data, d => (d >> 24) >= AlphaTolerance);
            var outline = new Vertices();
            if (start < 0)
                return outline;
            int x0 = start % width, y0 = start / width, x = x0, y = y0, dx = 1, dy = 0;
            // Walks the corner lattice with the solid pixels on the right-hand side (y points down).
            for (int steps = 0; steps < 4 * (width + 1) * (height + 1); steps++)
            {
                x += dx;
                y += dy;
                int rx = -dy, ry = dx, ndx = dx, ndy = dy;
                bool aheadRight = solid(x + FloorHalf(dx + rx), y + FloorHalf(dy + ry));
                bool aheadLeft = solid(x + FloorHalf(dx - rx), y + FloorHalf(dy - ry));
                if (!aheadRight)
                {
                    ndx = rx;
                    ndy = ry;
                }
                else if (aheadLeft)
                {
                    ndx = -rx;
                    ndy = -ry;
                }
                if (ndx != dx || ndy != dy)
                    outline.Add(new Vector2(x, y));
                dx = ndx;
                dy = ndy;
                if (x == x0 && y == y0 && dx == 1 && dy == 0)
                    break;
            }
            outline.Add(outline[0]);
            Vertices hull = SimplifyTools.DouglasPeuckerSimplify(outline, HullTolerance);
            hull.RemoveAt(hull.Count - 1);
            return hull;
        }

        private static int FloorHalf(int v)
        {
            return (int)Math.Floor(v / 2.0);
        }
    }
}

namespace FarseerPhysics.Common.PolygonManipulation
{
    public static class SimplifyTools
    {
        /// <summary>Douglas-Peucker on the open point list; the first and last points are kept.</summary>
        public static Vertices DouglasPeuckerSimplify(Vertices vertices, float distanceTolerance)
        {
            int n = vertices.Count;
            if (n < 3)
                return new Vertices(vertices);
            var keep = new bool[n];
            keep[0] = keep[n - 1] = true;
            var stack = new Stack<(int, int)>();
            stack.Push((0, n - 1));
            while (stack.Count > 0)
            {
                var (a, b) = stack.Pop();
                float max = -1;
                int index = -1;
                for (int i = a + 1; i < b; i++)
                {
                    float d = SegmentDistance(vertices[i], vertices[a], vertices[b]);
                    if (d > max)
                    {
                        max = d;
                        index = i;
                    }
                }
                if (index >= 0 && max > distanceTolerance)
                {
                    keep[index] = true;
                    stack.Push((a, index));
                    stack.Push((index, b));
                }
            }
            var result = new Vertices();
            for (int i = 0; i < n; i++)
                if (keep[i])
                    result.Add(vertices[i]);
            return result;
        }

        internal static float SegmentDistance(Vector2 p, Vector2 a, Vector2 b)
        {
            Vector2 ab = b - a;
            float len = ab.LengthSquared();
            float t = len > 0 ? MathHelper.Clamp(Vector2.Dot(p - a, ab) / len, 0, 1) : 0;
            return Vector2.Distance(p, a + ab * t);
        }
    }
}

namespace FarseerPhysics.Common.Decomposition
{
    /// <summary>Every value gives the same partition (ear clipping, then Hertel-Mehlhorn merging).</summary>
    public enum TriangulationAlgorithm
    {
        Bayazit
    }

    public static class Triangulate
    {
        /// <summary>
        /// Splits a simple polygon into convex pieces, each counter-clockwise in a y-up frame.
        /// Pieces whose area is not above the tolerance are dropped when discardAndFixInvalid is set.
        /// </summary>
        public static List<Vertices> ConvexPartition(Vertices vertices, TriangulationAlgorithm algorithm, bool discardAndFixInvalid = true, float tolerance = 0.001f)
        {
            var p = Clean(vertices, tolerance);
            var result = new List<Vertices>();
            if (p.Count < 3)
                return result;
            if (p.SignedArea() < 0)
                p.Reverse();
            var pieces = new List<List<int>>();
            var ring = new List<int>();
            for (int i = 0; i < p.Count; i++)
                ring.Add(i);
            while (ring.Count > 3)
            {
                int n = ring.Count, ear = -1, flattest = 0;
                float minCross = float.MaxValue;
                for (int i = 0; i < n && ear < 0; i++)
                {
                    int a = ring[(i + n - 1) % n], b = ring[i], c = ring[(i + 1) % n];
                    float cross = Vertices.Cross(p[a], p[b], p[c]);
                    if (Math.Abs(cross) < minCross)
                    {
                        minCross = Math.Abs(cross);
                        flattest = i;
                    }
                    if (cross <= tolerance)
                        continue;
                    bool blocked = false;
                    foreach (int k in ring)
                        if (k != a && k != b && k != c && p[k] != p[a] && p[k] != p[b] && p[k] != p[c] && InTriangle(p[k], p[a], p[b], p[c]))
                        {
                            blocked = true;
                            break;
                        }
                    if (!blocked)
                        ear = i;
                }
                if (ear >= 0)
                    pieces.Add(new List<int> { ring[(ear + n - 1) % n], ring[ear], ring[(ear + 1) % n] });
                ring.RemoveAt(ear >= 0 ? ear : flattest);
            }
            pieces.Add(ring);
            for (int i = 0; i < pieces.Count; i++)
                for (int j = i + 1; j < pieces.Count; j++)
                {
                    List<int> merged = Merge(pieces[i], pieces[j], p);
                    // Merging has no vertex cap here, so a piece may end up with any number of
                    // points; Farseer keeps its convex pieces within Settings.MaxPolygonVertices,
                    // eight by default.
                    if (merged != null)
                    {
                        pieces[i] = merged;
                        pieces.RemoveAt(j);
                        j = i;
                    }
                }
            foreach (var piece in pieces)
            {
                var v = new Vertices();
                foreach (int k in piece)
                    v.Add(p[k]);
                if (!discardAndFixInvalid || v.SignedArea() > tolerance)
                    result.Add(v);
            }
            return result;
        }

        private static Vertices Clean(Vertices vertices, float tolerance)
        {
            var p = new Vertices(vertices);
            bool changed = true;
            while (changed && p.Count >= 3)
            {
                changed = false;
                for (int i = 0; i < p.Count && p.Count >= 3; i++)
                {
                    Vector2 prev = p[(i + p.Count - 1) % p.Count], next = p[(i + 1) % p.Count];
                    if (Vector2.DistanceSquared(prev, p[i]) <= tolerance * tolerance || Math.Abs(Vertices.Cross(prev, p[i], next)) <= tolerance)
                    {
                        p.RemoveAt(i--);
                        changed = true;
                    }
                }
            }
            return p;
        }

        private static bool InTriangle(Vector2 q, Vector2 a, Vector2 b, Vector2 c)
        {
            return Vertices.Cross(a, b, q) >= 0 && Vertices.Cross(b, c, q) >= 0 && Vertices.Cross(c, a, q) >= 0;
        }

        /// <summary>Joins two pieces sharing an edge when the result stays convex; null otherwise.</summary>
        private static List<int> Merge(List<int> first, List<int> second, Vertices p)
        {
            for (int k = 0; k < first.Count; k++)
            {
                int a = first[k], b = first[(k + 1) % first.Count];
                int l = second.IndexOf(b);
                if (l < 0 || second[(l + 1) % second.Count] != a)
                    continue;
                var merged = new List<int>();
                for (int i = 1; i <= first.Count; i++)
                    merged.Add(first[(k + i) % first.Count]);
                for (int i = 2; i < second.Count; i++)
                    merged.Add(second[(l + i) % second.Count]);
                for (int i = 0; i < merged.Count; i++)
                    if (Vertices.Cross(p[merged[i]], p[merged[(i + 1) % merged.Count]], p[merged[(i + 2) % merged.Count]]) < -1e-6f)
                        return null;
                return merged;
            }
            return null;
        }
    }
}

namespace Farseer.Xna.Framework
{
    // Imported by GameWorld.cs and GameControl.cs, which use nothing from it.
    internal static class NamespaceAnchor
    {
    }
}
