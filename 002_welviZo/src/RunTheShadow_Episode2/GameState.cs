namespace RunTheShadow_Episode2
{
    /// <summary>
    /// State of GameWorld; saved games keep it as a number, so new values go last.
    /// </summary>
    public enum GameState
    {
        Menu,
        Initialize,
        Play,
        Pause,
        Resume,
        GameWin,
        GameOver
    }
}
