/*
 * Converts the input manager's scaled touches into cursor points, reusing one static list that
 * each call clears and refills.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace welviZo.Input
{
    public static class CursorPoints
    {
        /// <summary>
        /// The same list instance is returned by every call, so a caller holding it sees its
        /// contents replaced on the next call.
        /// </summary>
        static readonly List<CursorPoint> points = new List<CursorPoint>(64);
        static MouseState lastMouseState;
        static MouseState mouseState;


        static void FillPoints(List<CursorPoint> cursorPoints, Vector2 scale)
        {
            foreach (var touch in Director.InputManager.GetTouchCollection(scale))
            {
                cursorPoints.Add(new CursorPoint(touch.Position, touch.Id));
            }
            
        }
        public static List<CursorPoint> GetCursorPoints(Vector2 scale)
        {
            points.Clear();
            FillPoints(points, scale);

            return points;
        }
    }
}
