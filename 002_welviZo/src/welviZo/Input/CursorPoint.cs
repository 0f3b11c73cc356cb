/*
 * Immutable pairing of a touch identifier with its position, built by CursorPoints from each
 * reported touch.
 */
using Microsoft.Xna.Framework;

namespace welviZo.Input
{
    public struct CursorPoint
    {
        public readonly int Id;
        public readonly Vector2 Position;
        public CursorPoint(Vector2 position, int id)
        {
            Position = position;
            Id = id;
        }
    }
}
