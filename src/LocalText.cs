/// <summary>
/// Texts of the building placement hints and of the wonders' descriptions. Their keys are hidden
/// names, so each key is a stable placeholder made the way StringTable makes them (see
/// Strings2.StableId); the text shown is the key's translation through the game's localization.
/// </summary>
internal static class LocalText
{
    /// <summary>
    /// The property name, prefixed with "LocalText.", becomes an id through Strings2.StableId.
    /// StringTable.Lookup turns that id into the key, and GameMain.Localize resolves the key.
    /// </summary>
    static string Localize(string name)
    {
        // Nothing is cached, so every property read repeats the whole lookup chain.
        return GameMain.Localize(StringTable.Lookup(Strings2.StableId("LocalText." + name)));
    }

    /// <summary>
    /// Every key comes from nameof, so renaming a property changes the id it asks for. The string
    /// table must then carry the new name's id, or the old text is no longer reached.
    /// </summary>
    public static string buildingsCanOnlyBePlacedInCommandCenterArea { get { return Localize(nameof(buildingsCanOnlyBePlacedInCommandCenterArea)); } }
    public static string cannotBePlacedInTheOilSourceArea { get { return Localize(nameof(cannotBePlacedInTheOilSourceArea)); } }
    public static string cannotBePlacedNearEnemies { get { return Localize(nameof(cannotBePlacedNearEnemies)); } }
    public static string cannotBePlacedTooCloseIndirectlyToBuilding { get { return Localize(nameof(cannotBePlacedTooCloseIndirectlyToBuilding)); } }
    public static string foundOverlapWithOtherTypeOfResources { get { return Localize(nameof(foundOverlapWithOtherTypeOfResources)); } }
    public static string growsFoodSupply { get { return Localize(nameof(growsFoodSupply)); } }
    public static string maximumNumberOfBuildingsAdjacentExceeded { get { return Localize(nameof(maximumNumberOfBuildingsAdjacentExceeded)); } }
    /// <summary>
    /// The digit belongs to the name and so to the id; it is not a value passed in.
    /// </summary>
    public static string minimumDistanceToBlockIs1 { get { return Localize(nameof(minimumDistanceToBlockIs1)); } }
    /// <summary>
    /// This text and the next take no distance argument, so any number shown with them has to be
    /// added by the caller.
    /// </summary>
    public static string minimumDistanceToBuildingOfTypeIs { get { return Localize(nameof(minimumDistanceToBuildingOfTypeIs)); } }
    public static string minimumDistanceToSameBuildingIs { get { return Localize(nameof(minimumDistanceToSameBuildingIs)); } }
    public static string needsFood { get { return Localize(nameof(needsFood)); } }
    public static string needsGold { get { return Localize(nameof(needsGold)); } }
    public static string needsIron { get { return Localize(nameof(needsIron)); } }
    public static string needsOil { get { return Localize(nameof(needsOil)); } }
    public static string needsStone { get { return Localize(nameof(needsStone)); } }
    public static string needsWood { get { return Localize(nameof(needsWood)); } }
    public static string noSourceOfFoodWasFound { get { return Localize(nameof(noSourceOfFoodWasFound)); } }
    public static string noSourceOfStoneIronGoldWasFound { get { return Localize(nameof(noSourceOfStoneIronGoldWasFound)); } }
    public static string noSourceOfWaterWasFound { get { return Localize(nameof(noSourceOfWaterWasFound)); } }
    public static string noSourceOfWoodWasFound { get { return Localize(nameof(noSourceOfWoodWasFound)); } }
    public static string plus { get { return Localize(nameof(plus)); } }
    public static string revealsTheMap { get { return Localize(nameof(revealsTheMap)); } }
    public static string scorePoints { get { return Localize(nameof(scorePoints)); } }
    public static string thisBuildingCanOnlyBeBuiltInTheOilSource { get { return Localize(nameof(thisBuildingCanOnlyBeBuiltInTheOilSource)); } }
    /// <summary>
    /// A long name costs nothing at run time, because only the id built from it is used and the
    /// name itself is never displayed.
    /// </summary>
    public static string thisBuildingCannotBeBuiltDiagonallyToBuildingWhichDisablesDiagonal { get { return Localize(nameof(thisBuildingCannotBeBuiltDiagonallyToBuildingWhichDisablesDiagonal)); } }
    public static string trainsNewSoldiers { get { return Localize(nameof(trainsNewSoldiers)); } }
}
