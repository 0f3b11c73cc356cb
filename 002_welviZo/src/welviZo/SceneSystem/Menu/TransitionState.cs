namespace welviZo.SceneSystem.Menu
{
    /// <summary>
    /// OnShow is zero, so a default-initialised state starts showing; OnShow precedes Showed, and
    /// OnLeave precedes Leaved.
    /// </summary>
    public enum TransitionState
    {
        /// <summary>
        /// Transition state
        /// </summary>
        OnShow = 0,

        /// <summary>
        /// Scene showed
        /// </summary>
        Showed,

        /// <summary>
        /// Transition state
        /// </summary>
        OnLeave,

        /// <summary>
        /// Scene leaved
        /// </summary>
        Leaved,

        /// <summary>
        /// Idle
        /// </summary>
        Idle
    }
}
