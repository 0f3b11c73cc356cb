namespace RunTheShadow_Episode2.Game
{
    public static class Variables
    {
        // Side of one path-grid cell in pixels: the 50x30 grid covers the 800x480 screen.
        public const int CellHeight = 16;
    }
}
