// Replacement of Farseer Physics (narrow phase, ray and point tests): own code, only what the game's calls need.
using System;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Collision.Shapes
{
    internal enum ShapeType
    {
        Circle,
        Polygon
    }
}

namespace FarseerPhysics.Collision
{
    /// <summary>Overlap of two fixtures: Normal points from A to B, Depth is the penetration.</summary>
    internal struct Manifold
    {
        /// <summary>
        /// Farseer's Manifold holds up to two contact points with a local normal and point; this
        /// one keeps only the two fixtures, a world normal from A to B and one penetration depth,
        /// and the solver in World.Step works from that alone.
        /// </summary>
        public Fixture A, B;
        public Vector2 Normal;
        public float Depth;
    }

    internal static class Narrowphase
    {
        public static bool Collide(Fixture a, Fixture b, out Manifold m)
        {
            m = new Manifold { A = a, B = b };
            bool flip = a.Type == ShapeType.Circle && b.Type == ShapeType.Polygon;
            Fixture p = flip ? b : a, q = flip ? a : b;
            Vector2 n;
            float d;
            bool hit;
            if (p.Type == ShapeType.Circle)
                hit = CircleCircle(p.Center, p.Radius, q.Center, q.Radius, out n, out d);
            else if (q.Type == ShapeType.Circle)
                hit = PolygonCircle(p, q.Center, q.Radius, out n, out d);
            else
                hit = PolygonPolygon(p, q, out n, out d);
            m.Normal = flip ? -n : n;
            m.Depth = d;
            return hit && d > 0;
        }

        private static bool CircleCircle(Vector2 ca, float ra, Vector2 cb, float rb, out Vector2 n, out float d)
        {
            Vector2 delta = cb - ca;
            float dist = delta.Length();
            n = dist > 1e-9f ? delta / dist : Vector2.UnitX;
            d = ra + rb - dist;
            return d > 0;
        }

        private static bool PolygonCircle(Fixture p, Vector2 c, float r, out Vector2 n, out float d)
        {
            n = Vector2.UnitX;
            d = 0;
            float best = float.MinValue;
            int index = 0;
            for (int i = 0; i < p.World.Length; i++)
            {
                float s = Vector2.Dot(p.WorldNormals[i], c - p.World[i]);
                if (s > r)
                    return false;
                if (s > best)
                {
                    best = s;
                    index = i;
                }
            }
            n = p.WorldNormals[index];
            if (best <= 0)
            {
                d = r - best;
                return true;
            }
            Vector2 closest = c;
            float dist = float.MaxValue;
            for (int i = 0; i < p.World.Length; i++)
            {
                Vector2 a = p.World[i], ab = p.World[(i + 1) % p.World.Length] - a;
                Vector2 point = a + ab * MathHelper.Clamp(Vector2.Dot(c - a, ab) / ab.LengthSquared(), 0, 1);
                float pd = Vector2.Distance(c, point);
                if (pd < dist)
                {
                    dist = pd;
                    closest = point;
                }
            }
            if (dist > r)
                return false;
            if (dist > 1e-9f)
                n = (c - closest) / dist;
            d = r - dist;
            return true;
        }

        private static bool PolygonPolygon(Fixture a, Fixture b, out Vector2 n, out float d)
        {
            Vector2 na, nb;
            float sa = MaxSeparation(a, b, out na), sb = MaxSeparation(b, a, out nb);
            n = sa >= sb ? na : -nb;
            d = -Math.Max(sa, sb);
            return d > 0;
        }

        private static float MaxSeparation(Fixture p, Fixture q, out Vector2 normal)
        {
            float best = float.MinValue;
            normal = Vector2.UnitX;
            for (int i = 0; i < p.World.Length; i++)
            {
                float s = float.MaxValue;
                foreach (Vector2 v in q.World)
                    s = Math.Min(s, Vector2.Dot(p.WorldNormals[i], v - p.World[i]));
                if (s > best)
                {
                    best = s;
                    normal = p.WorldNormals[i];
                }
            }
            return best;
        }

        public static bool TestPoint(Fixture f, Vector2 point)
        {
            if (f.Type == ShapeType.Circle)
                return Vector2.DistanceSquared(point, f.Center) <= f.Radius * f.Radius;
            for (int i = 0; i < f.World.Length; i++)
                if (Vector2.Dot(f.WorldNormals[i], point - f.World[i]) > 0)
                    return false;
            return true;
        }

        /// <summary>First entry of the segment p1-p2 into the fixture, up to maxFraction; a start inside is no hit.</summary>
        public static bool RayCast(Fixture f, Vector2 p1, Vector2 p2, float maxFraction, out float fraction, out Vector2 normal)
        {
            fraction = 0;
            normal = Vector2.Zero;
            Vector2 dir = p2 - p1;
            if (f.Type == ShapeType.Circle)
            {
                Vector2 s = p1 - f.Center;
                float b = Vector2.Dot(s, s) - f.Radius * f.Radius, c = Vector2.Dot(s, dir), rr = Vector2.Dot(dir, dir);
                float sigma = c * c - rr * b;
                if (sigma < 0 || rr < 1e-12f)
                    return false;
                float a = -(c + (float)Math.Sqrt(sigma));
                if (a < 0 || a > maxFraction * rr)
                    return false;
                fraction = a / rr;
                normal = Vector2.Normalize(s + fraction * dir);
                return true;
            }
            float lower = 0, upper = maxFraction;
            int index = -1;
            for (int i = 0; i < f.World.Length; i++)
            {
                float num = Vector2.Dot(f.WorldNormals[i], f.World[i] - p1), den = Vector2.Dot(f.WorldNormals[i], dir);
                if (den == 0)
                {
                    if (num < 0)
                        return false;
                }
                else if (den < 0 && num < lower * den)
                {
                    lower = num / den;
                    index = i;
                }
                else if (den > 0 && num < upper * den)
                    upper = num / den;
                if (upper < lower)
                    return false;
            }
            if (index < 0)
                return false;
            fraction = lower;
            normal = f.WorldNormals[index];
            return true;
        }
    }
}
