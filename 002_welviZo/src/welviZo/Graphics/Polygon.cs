/*
 * Stores a shape as a list of line segments, tests points against it with an even-odd crossing
 * count, and draws each segment through TextureGenerator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Utils;

namespace welviZo.Graphics
{
    public class Polygon
    {
        public List<Line> Lines = new List<Line>();
        public float StartAngle;

        public void Add(Vector2 startPoint, Vector2 stopPoint)
        {
            Lines.Add(new Line {Start = startPoint, End = stopPoint});
        }

        public bool Contains(Vector2 point)
        {
            var result = false;

            foreach (var line in Lines)
            {
                // An edge counts only if the point's Y lies above its lower end and at or below
                // its upper end. This skips horizontal edges, so the division below never has a
                // zero denominator.
                if ((point.Y > Math.Min(line.Start.Y, line.End.Y)) &&
                    point.Y <= Math.Max(line.Start.Y, line.End.Y) &&
                    point.X <= Math.Max(line.Start.X, line.End.X))
                {
                    var crossingX = line.Start.X +
                            (point.Y - line.Start.Y)/
                            (line.End.Y - line.Start.Y)
                            *(line.End.X - line.Start.X);

                    // Each edge crossed at or right of the point flips the result. For a 10 by 10
                    // square and point (5,5), only the edge at X=10 flips it, so the point is
                    // inside.
                    if (point.X <= crossingX)
                    {
                        result = !result;
                    }
                }
            }

            return result;
        }

        public void Draw()
        {
            foreach (var line in Lines)
            {
                TextureGenerator.DrawLine(Director.SpriteBatch, line);
            }
        }
    }

    public class Line
    {
        public Color Color;
        public Vector2 End;
        public Vector2 Start;
    }
}
