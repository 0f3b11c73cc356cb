/*
 * Snapshot of an acceleration vector plus an active flag; ToString reports only the acceleration.
 */
using Microsoft.Xna.Framework;

namespace welviZo.Input
{
    public struct AccelerometerState
    {
        public Vector3 Acceleration { get; }

        public bool IsActive { get; private set; }
        
        /// <summary>
        /// Chaining to this() zero-fills the struct before its auto-properties are assigned.
        /// </summary>
        public AccelerometerState(Vector3 acceleration, bool isActive) : this()
        {
            Acceleration = acceleration;
            IsActive = isActive;
        }

        public override string ToString()
        {
            return string.Format("Acceleration: {0}", this.Acceleration);
        }
    }
}
