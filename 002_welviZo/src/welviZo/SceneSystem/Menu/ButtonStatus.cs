namespace welviZo.SceneSystem.Menu
{
    /// <summary>
    /// Normal is zero, so a default-initialised status is Normal; the clickable and non-clickable
    /// variants pair by colour (gray, black).
    /// </summary>
    public enum ButtonStatus
    {
        /// <summary>
        /// Btn thường
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Btn clickable gray
        /// </summary>
        ClickableGray,

        /// <summary>
        /// Btn clickable black
        /// </summary>
        ClickableBlack,

        /// <summary>
        /// Btn non-Clickable normal
        /// </summary>
        NonClickableNormal,

        /// <summary>
        /// Btn non-Clickable gray
        /// </summary>
        NonClickableGray,

        /// <summary>
        /// Btn non-Clickable black
        /// </summary>
        NonClickableBlack,

        /// <summary>
        /// Btn ScaleOnClick
        /// </summary>
        ScaleOnClick,

        /// <summary>
        /// Unvisible btn
        /// </summary>
        Unvisible,

        /// <summary>
        /// Locked: drawn with its off texture, takes no touch
        /// </summary>
        Disabled = NonClickableNormal
    }
}
