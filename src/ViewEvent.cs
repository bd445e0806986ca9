namespace Assets.Scripts.Utils
{
    /// <summary>
    /// What a view asks its presenter to do.
    /// </summary>
    public enum ViewEvent
    {
        MoreGame,
        Next,
        Exit,
        Rate,
        Share,
        Rank,
        Level,
        Set,
        FreeCoins,
        Game1
    }
}
