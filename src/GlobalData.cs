public static class GlobalData
{
    /// <summary>
    /// Set by game code as the player moves between levels.
    /// </summary>
    public static int CurrentLevel = 1;

    public static int GetCurrentLevel()
    {
        return CurrentLevel;
    }
}
