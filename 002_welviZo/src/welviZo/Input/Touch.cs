/*
 * Tracks one finger's starting, previous and current position so callers can read movement per
 * frame and since the touch began.
 */
using Microsoft.Xna.Framework;

namespace welviZo.Input
{
    public class Touch
    {
        Vector2 initialPosition;
        Vector2 previousPosition;

        public bool Active { get; internal set; } = true;

        public int Id { get; private set; }
        public Vector2 LastFrameOffset => Position - previousPosition;
        public Vector2 Position { get; private set; }
        public Vector2 TotalOffset => Position - initialPosition;

        /// <summary>
        /// Right after Initialize, LastFrameOffset and TotalOffset are zero.
        /// </summary>
        public void Initialize(Vector2 position, int id)
        {
            Id = id;
            initialPosition = position;
            previousPosition = initialPosition;

            Position = position;
        }

        /// <summary>
        /// Example: Initialize at (10,10), then Refresh to (15,12) and (20,20) gives
        /// LastFrameOffset (5,8) and TotalOffset (10,10).
        /// </summary>
        public void Refresh(Vector2 newPosition)
        {
            previousPosition = Position;
            Position = newPosition;
        }
    }
}
