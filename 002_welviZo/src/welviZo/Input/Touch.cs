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
        /// Refresh copies the old Position into previousPosition. Right after Initialize,
        /// LastFrameOffset is therefore measured from whatever Position this object held before.
        /// </summary>
        public void Initialize(Vector2 position, int id)
        {
            Id = id;
            initialPosition = position;
            previousPosition = initialPosition;

            Refresh(position);
        }

        /// <summary>
        /// Call once per frame. LastFrameOffset spans the last two calls, and TotalOffset spans
        /// back to Initialize.
        /// </summary>
        public void Refresh(Vector2 newPosition)
        {
            previousPosition = Position;
            Position = newPosition;
        }
    }
}
