/*
 * Keeps an ordered list of waypoints and a Next index that walks it, either wrapping to the start
 * or stopping at the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RunTheShadow_Episode2.Game
{
    public class Path
    {
        public List<Vector2> Waypoints = new List<Vector2>();
        public int Next { get; set; }
        public bool Looped { get; set; }

        public void Draw()
        {
        }

        public Vector2 NextWaypoint()
        {
            return Waypoints[Next];
        }

        public bool IsLast()
        {
            return Next == Waypoints.Count() - 1;
        }

        public void AdvanceToNext()
        {
            if (Looped)
            {
                // Wraps with modulo: with 3 waypoints, Next goes 0, 1, 2, 0.
                Next = (Next + 1) % Waypoints.Count();
            }
            else
            {
                // Without looping, Next stays on the last waypoint once it is reached.
                if (Next == Waypoints.Count() - 1)
                    return;
                Next += 1;
            }
        }

        public void SetWaypoint(List<Vector2> waypoints)
        {
            // Copies the points into its own list and restarts at the first.
            Waypoints.Clear();
            Next = 0;
            foreach (Vector2 waypoint in waypoints)
            {
                Waypoints.Add(waypoint);
            }
        }
    }
}
