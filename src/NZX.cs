/// <summary>
/// Names the game uses with the store's online services.
/// </summary>
internal static class NZX
{
    /// <summary>
    /// Name of the campaign score leaderboard; a hidden name, so a stable placeholder made the way
    /// StringTable makes them (see Strings2.StableId).
    /// </summary>
    public static string Leaderboard_CampaignName
    {
        get { return StringTable.Lookup(Strings2.StableId("NZX.Leaderboard_CampaignName")); }
    }
}
