/*
 * Maps each game sound to a fixed relative file path under ZXGame_Data\Sounds, grouped into nested
 * static classes by the folder segment of the path. Each named property returns one path, and each
 * class's All property builds a new list of that class's paths on every read. Callers can ask for
 * one sound by name or enumerate a whole folder. The code holds no state and needs no setup or
 * call order. All repeats the literals instead of reading the properties, so adding, renaming or
 * removing a sound means editing both places in that class.
 */
using System.Collections.Generic;

namespace ZX
{
    /// <summary>
    /// Sounds has no members of its own besides seven nested static classes: Interface, Music,
    /// Misc, Ambient, Effects, Notifications and UnitVoices. Each nested class name matches the
    /// third backslash-separated segment of every path it holds. Because they are static, none of
    /// these classes can be instantiated or inherited. Reading a string property allocates nothing,
    /// since it returns a literal. Together the seven All lists hold 541 paths: 8 + 23 + 0 + 14 +
    /// 205 + 45 + 246.
    /// </summary>
    public static class Sounds
    {
        /// <summary>
        /// Holds the 8 paths in the Interface folder. Six end in .ogg, and WindowClose and
        /// WindowOpen end in .mp3, so the format has to be taken from each path's extension rather
        /// than from the folder.
        /// </summary>
        public static class Interface
        {
            /// <summary>
            /// Each property here is expression-bodied, so it is a getter that returns a string
            /// literal rather than a const. That keeps it out of places where C# requires a
            /// constant, such as case labels, attribute arguments and default parameter values. The
            /// doubled backslashes are escapes in a regular literal, so at run time this value is
            /// ZXGame_Data\Sounds\Interface\ButtonAnalogicClick.ogg, with single separators and no
            /// drive or leading slash.
            /// </summary>
            public static string ButtonAnalogicClick => "ZXGame_Data\\Sounds\\Interface\\ButtonAnalogicClick.ogg";
            /// <summary>
            /// ButtonConsoleClick and ButtonConsoleHover differ only in their last word, so a
            /// prefix match on ButtonConsole finds both entries in this class, while the exact
            /// property name picks one.
            /// </summary>
            public static string ButtonConsoleClick => "ZXGame_Data\\Sounds\\Interface\\ButtonConsoleClick.ogg";
            public static string ButtonConsoleHover => "ZXGame_Data\\Sounds\\Interface\\ButtonConsoleHover.ogg";
            /// <summary>
            /// The path is relative, so passing it unchanged to a System.IO call resolves it
            /// against the process's current working directory, not the executable's folder, and
            /// the result depends on where the process was started.
            /// </summary>
            public static string Invalid => "ZXGame_Data\\Sounds\\Interface\\Invalid.ogg";
            public static string MapNotification => "ZXGame_Data\\Sounds\\Interface\\MapNotification.ogg";
            public static string VeteranLevelUp => "ZXGame_Data\\Sounds\\Interface\\VeteranLevelUp.ogg";
            /// <summary>
            /// WindowClose and WindowOpen are the only .mp3 files in this folder: Path.GetExtension
            /// returns .mp3 for these two and .ogg for the six entries above.
            /// </summary>
            public static string WindowClose => "ZXGame_Data\\Sounds\\Interface\\WindowClose.mp3";
            public static string WindowOpen => "ZXGame_Data\\Sounds\\Interface\\WindowOpen.mp3";

            /// <summary>
            /// Returns a new List&lt;string&gt; of the same 8 paths, in the same order as the
            /// properties above, built afresh on each read because the property is
            /// expression-bodied. A caller that casts the result back to List&lt;string&gt; and
            /// changes it alters only its own copy. The entries are separate literals, not calls to
            /// the properties. The compiler interns identical literals, so both yield the same
            /// string instance, but editing a path in one place does not change the other.
            /// </summary>
            public static IEnumerable<string> All => new List<string>
            {
                "ZXGame_Data\\Sounds\\Interface\\ButtonAnalogicClick.ogg",
                "ZXGame_Data\\Sounds\\Interface\\ButtonConsoleClick.ogg",
                "ZXGame_Data\\Sounds\\Interface\\ButtonConsoleHover.ogg",
                "ZXGame_Data\\Sounds\\Interface\\Invalid.ogg",
                "ZXGame_Data\\Sounds\\Interface\\MapNotification.ogg",
                "ZXGame_Data\\Sounds\\Interface\\VeteranLevelUp.ogg",
                "ZXGame_Data\\Sounds\\Interface\\WindowClose.mp3",
                "ZXGame_Data\\Sounds\\Interface\\WindowOpen.mp3",
            };
        }
        /// <summary>
        /// Holds the 23 paths in the Music folder, all .ogg except LOX_Combat4, which is .mp3.
        /// Several names come in families that share a stem and differ only by a trailing number or
        /// by a Final prefix. A caller choosing among them by name has to match the exact spellings
        /// listed here.
        /// </summary>
        public static class Music
        {
            /// <summary>
            /// CountdownLoop and CountdownLoop2 share a stem: the first is unnumbered and the
            /// second ends in 2. There is no CountdownLoop1, so a name built as stem plus index
            /// matches only for an index of 2.
            /// </summary>
            public static string CountdownLoop => "ZXGame_Data\\Sounds\\Music\\CountdownLoop.ogg";
            public static string CountdownLoop2 => "ZXGame_Data\\Sounds\\Music\\CountdownLoop2.ogg";
            /// <summary>
            /// The members appear in alphabetical order of file name, so FinalCountdownLoop,
            /// FinalSwarmEnd and FinalSwarmIncomingLoop sit near the top, apart from CountdownLoop
            /// and from the SwarmIncoming group at the end of the class.
            /// </summary>
            public static string FinalCountdownLoop => "ZXGame_Data\\Sounds\\Music\\FinalCountdownLoop.ogg";
            public static string FinalSwarmEnd => "ZXGame_Data\\Sounds\\Music\\FinalSwarmEnd.ogg";
            public static string FinalSwarmIncomingLoop => "ZXGame_Data\\Sounds\\Music\\FinalSwarmIncomingLoop.ogg";
            public static string GameOver => "ZXGame_Data\\Sounds\\Music\\GameOver.ogg";
            /// <summary>
            /// GameStart is unnumbered, while GameStart01 to GameStart06 use two-digit, zero-padded
            /// suffixes, unlike the unpadded 2 on CountdownLoop2. A name built from an integer must
            /// format it as 01 to 06 here; index 3, for example, becomes GameStart03. With seven
            /// members, this is the largest family in the class.
            /// </summary>
            public static string GameStart => "ZXGame_Data\\Sounds\\Music\\GameStart.ogg";
            public static string GameStart01 => "ZXGame_Data\\Sounds\\Music\\GameStart01.ogg";
            public static string GameStart02 => "ZXGame_Data\\Sounds\\Music\\GameStart02.ogg";
            public static string GameStart03 => "ZXGame_Data\\Sounds\\Music\\GameStart03.ogg";
            public static string GameStart04 => "ZXGame_Data\\Sounds\\Music\\GameStart04.ogg";
            public static string GameStart05 => "ZXGame_Data\\Sounds\\Music\\GameStart05.ogg";
            public static string GameStart06 => "ZXGame_Data\\Sounds\\Music\\GameStart06.ogg";
            /// <summary>
            /// GameWon sorts after the GameStart family, so it follows GameStart06 in both the
            /// properties and All, and does not sit next to GameOver.
            /// </summary>
            public static string GameWon => "ZXGame_Data\\Sounds\\Music\\GameWon.ogg";
            public static string Intro => "ZXGame_Data\\Sounds\\Music\\Intro.ogg";
            /// <summary>
            /// LOX_Combat4 is the one .mp3 among the 23 Music paths. Its underscore and capitals
            /// are part of both the identifier and the literal, so a text lookup must match them
            /// exactly.
            /// </summary>
            public static string LOX_Combat4 => "ZXGame_Data\\Sounds\\Music\\LOX_Combat4.mp3";
            /// <summary>
            /// NewMayor01 to NewMayor03 use the same two-digit padding as the GameStart family, so
            /// index 2 maps to the name NewMayor02 and the path ending NewMayor02.ogg.
            /// </summary>
            public static string NewMayor01 => "ZXGame_Data\\Sounds\\Music\\NewMayor01.ogg";
            public static string NewMayor02 => "ZXGame_Data\\Sounds\\Music\\NewMayor02.ogg";
            public static string NewMayor03 => "ZXGame_Data\\Sounds\\Music\\NewMayor03.ogg";
            /// <summary>
            /// SwarmIncomingEnd, SwarmIncomingEnd2, SwarmIncomingLoop and SwarmIncomingLoop2 form
            /// two End and Loop pairs. As with CountdownLoop, the first of each pair carries no
            /// number and the second carries 2.
            /// </summary>
            public static string SwarmIncomingEnd => "ZXGame_Data\\Sounds\\Music\\SwarmIncomingEnd.ogg";
            public static string SwarmIncomingEnd2 => "ZXGame_Data\\Sounds\\Music\\SwarmIncomingEnd2.ogg";
            public static string SwarmIncomingLoop => "ZXGame_Data\\Sounds\\Music\\SwarmIncomingLoop.ogg";
            public static string SwarmIncomingLoop2 => "ZXGame_Data\\Sounds\\Music\\SwarmIncomingLoop2.ogg";

            /// <summary>
            /// Builds a new list of the 23 Music paths on each read, in the same order as the
            /// properties above. Code that needs one track can read the named property and skip the
            /// allocation. Code that enumerates All more than once can keep one copy in a local,
            /// since every read returns equal contents.
            /// </summary>
            public static IEnumerable<string> All => new List<string>
            {
                "ZXGame_Data\\Sounds\\Music\\CountdownLoop.ogg",
                "ZXGame_Data\\Sounds\\Music\\CountdownLoop2.ogg",
                "ZXGame_Data\\Sounds\\Music\\FinalCountdownLoop.ogg",
                "ZXGame_Data\\Sounds\\Music\\FinalSwarmEnd.ogg",
                "ZXGame_Data\\Sounds\\Music\\FinalSwarmIncomingLoop.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameOver.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameStart.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameStart01.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameStart02.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameStart03.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameStart04.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameStart05.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameStart06.ogg",
                "ZXGame_Data\\Sounds\\Music\\GameWon.ogg",
                "ZXGame_Data\\Sounds\\Music\\Intro.ogg",
                "ZXGame_Data\\Sounds\\Music\\LOX_Combat4.mp3",
                "ZXGame_Data\\Sounds\\Music\\NewMayor01.ogg",
                "ZXGame_Data\\Sounds\\Music\\NewMayor02.ogg",
                "ZXGame_Data\\Sounds\\Music\\NewMayor03.ogg",
                "ZXGame_Data\\Sounds\\Music\\SwarmIncomingEnd.ogg",
                "ZXGame_Data\\Sounds\\Music\\SwarmIncomingEnd2.ogg",
                "ZXGame_Data\\Sounds\\Music\\SwarmIncomingLoop.ogg",
                "ZXGame_Data\\Sounds\\Music\\SwarmIncomingLoop2.ogg",
            };
        }
        /// <summary>
        /// Declares no path properties, only an All that yields nothing, so Misc adds zero entries
        /// when the All lists of every class are combined. Code that indexes into this list or
        /// expects at least one element will find none.
        /// </summary>
        public static class Misc
        {

            /// <summary>
            /// Returns a new, empty List&lt;string&gt; on each read. Enumerating it runs zero
            /// iterations and Count() returns 0. First() throws InvalidOperationException and
            /// FirstOrDefault() returns null, which callers that take one element from a category
            /// have to allow for.
            /// </summary>
            public static IEnumerable<string> All => new List<string>
            {
            };
        }
        /// <summary>
        /// Holds the 14 paths in the Ambient folder: seven end in .ogg and seven in .mp3, and one
        /// file name contains a space. Callers cannot assume a single format here, or that file
        /// names are valid identifiers.
        /// </summary>
        public static class Ambient
        {
            /// <summary>
            /// The four Ambient_ properties repeat the folder name as a prefix, so their paths read
            /// Ambient\Ambient_Badland.ogg and so on. A search for the text Ambient matches the
            /// folder segment of every path in this class, not only these four.
            /// </summary>
            public static string Ambient_Badland => "ZXGame_Data\\Sounds\\Ambient\\Ambient_Badland.ogg";
            public static string Ambient_Coast => "ZXGame_Data\\Sounds\\Ambient\\Ambient_Coast.ogg";
            public static string Ambient_Desert => "ZXGame_Data\\Sounds\\Ambient\\Ambient_Desert.ogg";
            public static string Ambient_Highland => "ZXGame_Data\\Sounds\\Ambient\\Ambient_Highland.ogg";
            /// <summary>
            /// Forest_A, like Ocean_A, Water_Stream_River_A and ZombieHorde_A further down, ends in
            /// an _A suffix with no _B counterpart in this class, so the letter is part of the
            /// fixed name and gives no variant to choose between.
            /// </summary>
            public static string Colony => "ZXGame_Data\\Sounds\\Ambient\\Colony.ogg";
            public static string Forest_A => "ZXGame_Data\\Sounds\\Ambient\\Forest_A.ogg";
            /// <summary>
            /// Infected_AmbientHorde, Infected_AmbientMany and Infected_AmbientSeveral share the
            /// Infected_Ambient stem and differ by a word, not a number. They cannot be selected by
            /// an index, so a caller must name each one.
            /// </summary>
            public static string Infected_AmbientHorde => "ZXGame_Data\\Sounds\\Ambient\\Infected_AmbientHorde.mp3";
            public static string Infected_AmbientMany => "ZXGame_Data\\Sounds\\Ambient\\Infected_AmbientMany.mp3";
            public static string Infected_AmbientSeveral => "ZXGame_Data\\Sounds\\Ambient\\Infected_AmbientSeveral.mp3";
            public static string Ocean_A => "ZXGame_Data\\Sounds\\Ambient\\Ocean_A.ogg";
            public static string Water_Stream_River_A => "ZXGame_Data\\Sounds\\Ambient\\Water_Stream_River_A.mp3";
            /// <summary>
            /// The property is Zombie_Ambience with an underscore, but the literal keeps the space
            /// in Zombie Ambience.mp3, because a C# identifier cannot contain a space.
            /// Ambient_Badland keeps its underscore in the file name, so no single rule maps
            /// property names to file names in this class. The underscore stands for a space only
            /// in this entry.
            /// </summary>
            public static string Zombie_Ambience => "ZXGame_Data\\Sounds\\Ambient\\Zombie Ambience.mp3";
            public static string ZombieHorde_A => "ZXGame_Data\\Sounds\\Ambient\\ZombieHorde_A.mp3";
            public static string ZombiesFarAway => "ZXGame_Data\\Sounds\\Ambient\\ZombiesFarAway.mp3";

            /// <summary>
            /// Builds a new list of the 14 Ambient paths on each read, in property order, with
            /// Zombie Ambience.mp3 keeping its space. Each entry is its own literal, so a change to
            /// the Zombie_Ambience path must be repeated here for the two to stay equal.
            /// </summary>
            public static IEnumerable<string> All => new List<string>
            {
                "ZXGame_Data\\Sounds\\Ambient\\Ambient_Badland.ogg",
                "ZXGame_Data\\Sounds\\Ambient\\Ambient_Coast.ogg",
                "ZXGame_Data\\Sounds\\Ambient\\Ambient_Desert.ogg",
                "ZXGame_Data\\Sounds\\Ambient\\Ambient_Highland.ogg",
                "ZXGame_Data\\Sounds\\Ambient\\Colony.ogg",
                "ZXGame_Data\\Sounds\\Ambient\\Forest_A.ogg",
                "ZXGame_Data\\Sounds\\Ambient\\Infected_AmbientHorde.mp3",
                "ZXGame_Data\\Sounds\\Ambient\\Infected_AmbientMany.mp3",
                "ZXGame_Data\\Sounds\\Ambient\\Infected_AmbientSeveral.mp3",
                "ZXGame_Data\\Sounds\\Ambient\\Ocean_A.ogg",
                "ZXGame_Data\\Sounds\\Ambient\\Water_Stream_River_A.mp3",
                "ZXGame_Data\\Sounds\\Ambient\\Zombie Ambience.mp3",
                "ZXGame_Data\\Sounds\\Ambient\\ZombieHorde_A.mp3",
                "ZXGame_Data\\Sounds\\Ambient\\ZombiesFarAway.mp3",
            };
        }
        /// <summary>
        /// Holds the 205 paths in the Effects folder, the second largest class after UnitVoices.
        /// Most are .mp3; seven are .ogg (PickUpRessource, Sniper_Attack01, Soldier_Attack_A and
        /// the four ZombieVenomSpit files) and one, Zombie_Death0, is .wav. Many stems carry
        /// numbered variants whose numbers have gaps or start at different values. Three file names
        /// contain characters an identifier cannot hold: a double dot, a space, and parentheses.
        /// </summary>
        public static class Effects
        {
            /// <summary>
            /// AdvancedFarm, AdvancedQuarry and AdvancedUnitCenter each have a single file. Farm
            /// and Quarry appear later as separate entries, so a prefix search for Farm misses
            /// AdvancedFarm, a substring search finds both, and only the exact name picks one.
            /// </summary>
            public static string AdvancedFarm => "ZXGame_Data\\Sounds\\Effects\\AdvancedFarm.mp3";
            public static string AdvancedQuarry => "ZXGame_Data\\Sounds\\Effects\\AdvancedQuarry.mp3";
            public static string AdvancedUnitCenter => "ZXGame_Data\\Sounds\\Effects\\AdvancedUnitCenter.mp3";
            /// <summary>
            /// BallistaAttack1 to BallistaAttack3 form a numbered family starting at 1, and
            /// BallistaNormal stands alone. ShockingTower has the same shape of Attack1 to 3 plus
            /// Normal, so code that treats the two alike can use the same suffixes for both.
            /// </summary>
            public static string BallistaAttack1 => "ZXGame_Data\\Sounds\\Effects\\BallistaAttack1.mp3";
            public static string BallistaAttack2 => "ZXGame_Data\\Sounds\\Effects\\BallistaAttack2.mp3";
            public static string BallistaAttack3 => "ZXGame_Data\\Sounds\\Effects\\BallistaAttack3.mp3";
            public static string BallistaNormal => "ZXGame_Data\\Sounds\\Effects\\BallistaNormal.mp3";
            public static string Bank => "ZXGame_Data\\Sounds\\Effects\\Bank.mp3";
            public static string CommandCenter => "ZXGame_Data\\Sounds\\Effects\\CommandCenter.mp3";
            /// <summary>
            /// ContinueGame and PauseGame are stored in the Effects folder, not in Interface, so a
            /// preload driven only by Interface.All would not include them.
            /// </summary>
            public static string ContinueGame => "ZXGame_Data\\Sounds\\Effects\\ContinueGame.mp3";
            /// <summary>
            /// Dwelling_Ambient1 to Dwelling_Ambient3 live in Effects even though their names
            /// contain Ambient. Ambient.All does not include them, and a search of all paths for
            /// the text Ambient matches them through the file name, not the folder.
            /// </summary>
            public static string Dwelling_Ambient1 => "ZXGame_Data\\Sounds\\Effects\\Dwelling_Ambient1.mp3";
            public static string Dwelling_Ambient2 => "ZXGame_Data\\Sounds\\Effects\\Dwelling_Ambient2.mp3";
            public static string Dwelling_Ambient3 => "ZXGame_Data\\Sounds\\Effects\\Dwelling_Ambient3.mp3";
            /// <summary>
            /// The 13 Explosion_ entries split into five stems: BigBuilding 1 to 2, Fire 1 to 3,
            /// SmallBuilding 1 to 2, WallStone and WallWood. For the two wall stems, the first file
            /// is unnumbered and the next two end in 2 and 3. A pick by index must treat the walls
            /// as a base name plus an optional suffix: index 0 gives Explosion_WallStone and index
            /// 2 gives Explosion_WallStone3.
            /// </summary>
            public static string Explosion_BigBuilding1 => "ZXGame_Data\\Sounds\\Effects\\Explosion_BigBuilding1.mp3";
            public static string Explosion_BigBuilding2 => "ZXGame_Data\\Sounds\\Effects\\Explosion_BigBuilding2.mp3";
            public static string Explosion_Fire1 => "ZXGame_Data\\Sounds\\Effects\\Explosion_Fire1.mp3";
            public static string Explosion_Fire2 => "ZXGame_Data\\Sounds\\Effects\\Explosion_Fire2.mp3";
            public static string Explosion_Fire3 => "ZXGame_Data\\Sounds\\Effects\\Explosion_Fire3.mp3";
            public static string Explosion_SmallBuilding1 => "ZXGame_Data\\Sounds\\Effects\\Explosion_SmallBuilding1.mp3";
            public static string Explosion_SmallBuilding2 => "ZXGame_Data\\Sounds\\Effects\\Explosion_SmallBuilding2.mp3";
            public static string Explosion_WallStone => "ZXGame_Data\\Sounds\\Effects\\Explosion_WallStone.mp3";
            public static string Explosion_WallStone2 => "ZXGame_Data\\Sounds\\Effects\\Explosion_WallStone2.mp3";
            public static string Explosion_WallStone3 => "ZXGame_Data\\Sounds\\Effects\\Explosion_WallStone3.mp3";
            public static string Explosion_WallWood => "ZXGame_Data\\Sounds\\Effects\\Explosion_WallWood.mp3";
            public static string Explosion_WallWood2 => "ZXGame_Data\\Sounds\\Effects\\Explosion_WallWood2.mp3";
            public static string Explosion_WallWood3 => "ZXGame_Data\\Sounds\\Effects\\Explosion_WallWood3.mp3";
            /// <summary>
            /// Farm, FishermanCottage, Foundry and HuntingCottage are single files with no numbered
            /// variants, so each has exactly one path.
            /// </summary>
            public static string Farm => "ZXGame_Data\\Sounds\\Effects\\Farm.mp3";
            public static string FishermanCottage => "ZXGame_Data\\Sounds\\Effects\\FishermanCottage.mp3";
            public static string Foundry => "ZXGame_Data\\Sounds\\Effects\\Foundry.mp3";
            public static string HuntingCottage => "ZXGame_Data\\Sounds\\Effects\\HuntingCottage.mp3";
            /// <summary>
            /// Infected_Venom_Shot1 to 3 put underscores between words, while the
            /// InfectedBigExplosion group right after uses none. The prefix Infected_ finds only
            /// these three, while Infected alone also finds the seven explosions and the three
            /// Infected_Ambient entries in Ambient.
            /// </summary>
            public static string Infected_Venom_Shot1 => "ZXGame_Data\\Sounds\\Effects\\Infected_Venom_Shot1.mp3";
            public static string Infected_Venom_Shot2 => "ZXGame_Data\\Sounds\\Effects\\Infected_Venom_Shot2.mp3";
            public static string Infected_Venom_Shot3 => "ZXGame_Data\\Sounds\\Effects\\Infected_Venom_Shot3.mp3";
            /// <summary>
            /// The seven infected explosions combine a size word with optional numbering: Big
            /// unnumbered then 2, Giant once, and Normal unnumbered then 2, 3 and 4. A name built
            /// from size and index uses no digit for the first file of each size, so the first
            /// Normal file is InfectedNormalExplosion and the fourth is InfectedNormalExplosion4.
            /// </summary>
            public static string InfectedBigExplosion => "ZXGame_Data\\Sounds\\Effects\\InfectedBigExplosion.mp3";
            public static string InfectedBigExplosion2 => "ZXGame_Data\\Sounds\\Effects\\InfectedBigExplosion2.mp3";
            public static string InfectedGiantExplosion => "ZXGame_Data\\Sounds\\Effects\\InfectedGiantExplosion.mp3";
            public static string InfectedNormalExplosion => "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion.mp3";
            public static string InfectedNormalExplosion2 => "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion2.mp3";
            public static string InfectedNormalExplosion3 => "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion3.mp3";
            public static string InfectedNormalExplosion4 => "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion4.mp3";
            /// <summary>
            /// InfectionBuilding_ takes four size words, Big, Medium, Small and Tiny, each with
            /// exactly three files numbered 1 to 3, giving 12 entries. Any name built as
            /// InfectionBuilding_ + size + n, for n from 1 to 3, exists here; for example,
            /// InfectionBuilding_Tiny2.
            /// </summary>
            public static string InfectionBuilding_Big1 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Big1.mp3";
            public static string InfectionBuilding_Big2 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Big2.mp3";
            public static string InfectionBuilding_Big3 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Big3.mp3";
            public static string InfectionBuilding_Medium1 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Medium1.mp3";
            public static string InfectionBuilding_Medium2 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Medium2.mp3";
            public static string InfectionBuilding_Medium3 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Medium3.mp3";
            public static string InfectionBuilding_Small1 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Small1.mp3";
            public static string InfectionBuilding_Small2 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Small2.mp3";
            public static string InfectionBuilding_Small3 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Small3.mp3";
            public static string InfectionBuilding_Tiny1 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Tiny1.mp3";
            public static string InfectionBuilding_Tiny2 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Tiny2.mp3";
            public static string InfectionBuilding_Tiny3 => "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Tiny3.mp3";
            public static string LookoutTower => "ZXGame_Data\\Sounds\\Effects\\LookoutTower.mp3";
            /// <summary>
            /// Lucifer_Shot1 to 3 here and the Lucifer_ entries in UnitVoices share the prefix
            /// Lucifer_ but sit in different folders. The nested class, not the prefix, decides
            /// which path a name resolves to, so Effects.Lucifer_Shot1 and
            /// UnitVoices.Lucifer_Attack1 are unrelated strings.
            /// </summary>
            public static string Lucifer_Shot1 => "ZXGame_Data\\Sounds\\Effects\\Lucifer_Shot1.mp3";
            public static string Lucifer_Shot2 => "ZXGame_Data\\Sounds\\Effects\\Lucifer_Shot2.mp3";
            public static string Lucifer_Shot3 => "ZXGame_Data\\Sounds\\Effects\\Lucifer_Shot3.mp3";
            /// <summary>
            /// Market, MillIron, MillWood and OilPlatform are single unnumbered files, so each
            /// resolves to one path with no index.
            /// </summary>
            public static string Market => "ZXGame_Data\\Sounds\\Effects\\Market.mp3";
            public static string MillIron => "ZXGame_Data\\Sounds\\Effects\\MillIron.mp3";
            public static string MillWood => "ZXGame_Data\\Sounds\\Effects\\MillWood.mp3";
            public static string OilPlatform => "ZXGame_Data\\Sounds\\Effects\\OilPlatform.mp3";
            public static string PauseGame => "ZXGame_Data\\Sounds\\Effects\\PauseGame.mp3";
            /// <summary>
            /// PickUpRessource is the only .ogg among the building and worker names around it. Its
            /// property name and file name are spelled alike, so both must be changed together for
            /// lookups by text to keep matching.
            /// </summary>
            public static string PickUpRessource => "ZXGame_Data\\Sounds\\Effects\\PickUpRessource.ogg";
            /// <summary>
            /// PlaceBuilding_ has only three size words, Big, Medium and Small, against the four
            /// that InfectionBuilding_ uses. A size value that maps onto both families has no
            /// PlaceBuilding_ entry for Tiny.
            /// </summary>
            public static string PlaceBuilding_Big => "ZXGame_Data\\Sounds\\Effects\\PlaceBuilding_Big.mp3";
            public static string PlaceBuilding_Medium => "ZXGame_Data\\Sounds\\Effects\\PlaceBuilding_Medium.mp3";
            public static string PlaceBuilding_Small => "ZXGame_Data\\Sounds\\Effects\\PlaceBuilding_Small.mp3";
            public static string PowerPlant => "ZXGame_Data\\Sounds\\Effects\\PowerPlant.mp3";
            public static string Quarry => "ZXGame_Data\\Sounds\\Effects\\Quarry.mp3";
            /// <summary>
            /// RadarTower and RadarTower1 are separate files. Here the unnumbered file is followed
            /// by 1, while for the wall explosions it is followed by 2, so two different
            /// base-plus-suffix conventions coexist in this class.
            /// </summary>
            public static string RadarTower => "ZXGame_Data\\Sounds\\Effects\\RadarTower.mp3";
            public static string RadarTower1 => "ZXGame_Data\\Sounds\\Effects\\RadarTower1.mp3";
            /// <summary>
            /// Ranger_Shot, Sniper_Shot and Soldier_Shot each run 1 to 4, so for these three stems
            /// a random n from 1 to 4 always gives an existing name, such as Ranger_Shot3.
            /// </summary>
            public static string Ranger_Shot1 => "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot1.mp3";
            public static string Ranger_Shot2 => "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot2.mp3";
            public static string Ranger_Shot3 => "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot3.mp3";
            public static string Ranger_Shot4 => "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot4.mp3";
            /// <summary>
            /// Raven_Caw1 to Raven_Caw8 number eight files, but the seventh departs from the
            /// pattern. A path built as Raven_Caw + n + .mp3 matches every entry except n = 7.
            /// </summary>
            public static string Raven_Caw1 => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw1.mp3";
            public static string Raven_Caw2 => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw2.mp3";
            public static string Raven_Caw3 => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw3.mp3";
            public static string Raven_Caw4 => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw4.mp3";
            public static string Raven_Caw5 => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw5.mp3";
            public static string Raven_Caw6 => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw6.mp3";
            /// <summary>
            /// The file name holds two dots, Raven_Caw7..mp3, and the identifier ends in an
            /// underscore because a C# name cannot contain a dot. On Windows, Path.GetExtension
            /// still returns .mp3, and GetFileNameWithoutExtension returns Raven_Caw7. with a
            /// trailing dot, which is not equal to Raven_Caw7.
            /// </summary>
            public static string Raven_Caw7_ => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw7..mp3";
            public static string Raven_Caw8 => "ZXGame_Data\\Sounds\\Effects\\Raven_Caw8.mp3";
            /// <summary>
            /// Raven_StartFlight1 and Raven_StartFlight2 are separate from the Raven_Caw family;
            /// only the shared prefix Raven_ finds both groups, giving ten entries.
            /// </summary>
            public static string Raven_StartFlight1 => "ZXGame_Data\\Sounds\\Effects\\Raven_StartFlight1.mp3";
            public static string Raven_StartFlight2 => "ZXGame_Data\\Sounds\\Effects\\Raven_StartFlight2.mp3";
            public static string Sawmill => "ZXGame_Data\\Sounds\\Effects\\Sawmill.mp3";
            /// <summary>
            /// ShockingTowerAttack1 to 3 plus ShockingTowerNormal repeat the Ballista layout.
            /// TeslaTower, further down, has a single file with no Attack or Normal split.
            /// </summary>
            public static string ShockingTowerAttack1 => "ZXGame_Data\\Sounds\\Effects\\ShockingTowerAttack1.mp3";
            public static string ShockingTowerAttack2 => "ZXGame_Data\\Sounds\\Effects\\ShockingTowerAttack2.mp3";
            public static string ShockingTowerAttack3 => "ZXGame_Data\\Sounds\\Effects\\ShockingTowerAttack3.mp3";
            public static string ShockingTowerNormal => "ZXGame_Data\\Sounds\\Effects\\ShockingTowerNormal.mp3";
            /// <summary>
            /// Sniper_Attack01 is an .ogg with a zero-padded 01, beside Sniper_Shot1 to 4, which
            /// are .mp3 with unpadded numbers. The two sets differ in both naming and format, so
            /// one pattern cannot generate both.
            /// </summary>
            public static string Sniper_Attack01 => "ZXGame_Data\\Sounds\\Effects\\Sniper_Attack01.ogg";
            public static string Sniper_Shot1 => "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot1.mp3";
            public static string Sniper_Shot2 => "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot2.mp3";
            public static string Sniper_Shot3 => "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot3.mp3";
            public static string Sniper_Shot4 => "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot4.mp3";
            /// <summary>
            /// Soldier_Attack_A ends in a letter and is .ogg, while Soldier_Shot1 to 4 end in
            /// digits and are .mp3. As with Sniper, the Attack entry has to be named directly.
            /// </summary>
            public static string Soldier_Attack_A => "ZXGame_Data\\Sounds\\Effects\\Soldier_Attack_A.ogg";
            public static string Soldier_Shot1 => "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot1.mp3";
            public static string Soldier_Shot2 => "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot2.mp3";
            public static string Soldier_Shot3 => "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot3.mp3";
            public static string Soldier_Shot4 => "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot4.mp3";
            public static string SoldiersCenter => "ZXGame_Data\\Sounds\\Effects\\SoldiersCenter.mp3";
            /// <summary>
            /// The literal is Stone House.mp3, with a space that the identifier replaces with an
            /// underscore. StoneWorkshop, next to it, has no separator at all, so file-name spacing
            /// differs between neighbouring stone entries.
            /// </summary>
            public static string Stone_House => "ZXGame_Data\\Sounds\\Effects\\Stone House.mp3";
            public static string StoneWorkshop => "ZXGame_Data\\Sounds\\Effects\\StoneWorkshop.mp3";
            public static string TeslaTower => "ZXGame_Data\\Sounds\\Effects\\TeslaTower.mp3";
            /// <summary>
            /// Thanatos_Shot and Titan_Shot have three files each, numbered 1 to 3, against four
            /// for Ranger, Sniper and Soldier. A shared index range of 1 to 4 would produce
            /// Thanatos_Shot4 and Titan_Shot4, which are not in this class.
            /// </summary>
            public static string Thanatos_Shot1 => "ZXGame_Data\\Sounds\\Effects\\Thanatos_Shot1.mp3";
            public static string Thanatos_Shot2 => "ZXGame_Data\\Sounds\\Effects\\Thanatos_Shot2.mp3";
            public static string Thanatos_Shot3 => "ZXGame_Data\\Sounds\\Effects\\Thanatos_Shot3.mp3";
            public static string Titan_Shot1 => "ZXGame_Data\\Sounds\\Effects\\Titan_Shot1.mp3";
            public static string Titan_Shot2 => "ZXGame_Data\\Sounds\\Effects\\Titan_Shot2.mp3";
            public static string Titan_Shot3 => "ZXGame_Data\\Sounds\\Effects\\Titan_Shot3.mp3";
            public static string Warehouse => "ZXGame_Data\\Sounds\\Effects\\Warehouse.mp3";
            public static string WoodWorkshop => "ZXGame_Data\\Sounds\\Effects\\WoodWorkshop.mp3";
            /// <summary>
            /// Worker_A_Scream uses the numbers 1 to 6, 11, 14 and 16, nine files in all. They are
            /// listed in text order, so 11, 14 and 16 come between 1 and 2. Picking by position
            /// works for positions 0 to 8, but a name built from a number is valid only for those
            /// nine values.
            /// </summary>
            public static string Worker_A_Scream1 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream1.mp3";
            public static string Worker_A_Scream11 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream11.mp3";
            public static string Worker_A_Scream14 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream14.mp3";
            public static string Worker_A_Scream16 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream16.mp3";
            public static string Worker_A_Scream2 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream2.mp3";
            public static string Worker_A_Scream3 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream3.mp3";
            public static string Worker_A_Scream4 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream4.mp3";
            public static string Worker_A_Scream5 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream5.mp3";
            public static string Worker_A_Scream6 => "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream6.mp3";
            /// <summary>
            /// Worker_B_Scream uses 1, 2, 3, 5 and 7, so only five of the numbers 1 to 7 have a
            /// file. The A and B families share the numbers 1, 2, 3 and 5 but not 4, 6, 7, 11, 14
            /// or 16.
            /// </summary>
            public static string Worker_B_Scream1 => "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream1.mp3";
            public static string Worker_B_Scream2 => "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream2.mp3";
            public static string Worker_B_Scream3 => "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream3.mp3";
            public static string Worker_B_Scream5 => "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream5.mp3";
            public static string Worker_B_Scream7 => "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream7.mp3";
            /// <summary>
            /// Worker_Cut, Worker_Harvest and Worker_Pick each run 1 to 3 with no gaps, so Worker_
            /// + verb + n exists for every n from 1 to 3; for example, Worker_Harvest2.
            /// </summary>
            public static string Worker_Cut1 => "ZXGame_Data\\Sounds\\Effects\\Worker_Cut1.mp3";
            public static string Worker_Cut2 => "ZXGame_Data\\Sounds\\Effects\\Worker_Cut2.mp3";
            public static string Worker_Cut3 => "ZXGame_Data\\Sounds\\Effects\\Worker_Cut3.mp3";
            public static string Worker_Harvest1 => "ZXGame_Data\\Sounds\\Effects\\Worker_Harvest1.mp3";
            public static string Worker_Harvest2 => "ZXGame_Data\\Sounds\\Effects\\Worker_Harvest2.mp3";
            public static string Worker_Harvest3 => "ZXGame_Data\\Sounds\\Effects\\Worker_Harvest3.mp3";
            public static string Worker_Pick1 => "ZXGame_Data\\Sounds\\Effects\\Worker_Pick1.mp3";
            public static string Worker_Pick2 => "ZXGame_Data\\Sounds\\Effects\\Worker_Pick2.mp3";
            public static string Worker_Pick3 => "ZXGame_Data\\Sounds\\Effects\\Worker_Pick3.mp3";
            /// <summary>
            /// Zombie_Death0 is the only .wav in this class and the only name here numbered from 0,
            /// with no other Zombie_Death file. Code that counts from 1 would look for
            /// Zombie_Death1 and not find it.
            /// </summary>
            public static string Zombie_Death0 => "ZXGame_Data\\Sounds\\Effects\\Zombie_Death0.wav";
            /// <summary>
            /// The 18 ZombieRoarDressedNormal files run 1 to 18 without gaps but are listed in text
            /// order, so the entry at index 1 is ZombieRoarDressedNormal10 and the entry at index
            /// 10 is ZombieRoarDressedNormal2. Position in the list and the number in the name
            /// therefore differ for every entry after the first.
            /// </summary>
            public static string ZombieRoarDressedNormal1 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal1.mp3";
            public static string ZombieRoarDressedNormal10 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal10.mp3";
            public static string ZombieRoarDressedNormal11 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal11.mp3";
            public static string ZombieRoarDressedNormal12 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal12.mp3";
            public static string ZombieRoarDressedNormal13 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal13.mp3";
            public static string ZombieRoarDressedNormal14 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal14.mp3";
            public static string ZombieRoarDressedNormal15 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal15.mp3";
            public static string ZombieRoarDressedNormal16 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal16.mp3";
            public static string ZombieRoarDressedNormal17 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal17.mp3";
            public static string ZombieRoarDressedNormal18 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal18.mp3";
            public static string ZombieRoarDressedNormal2 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal2.mp3";
            public static string ZombieRoarDressedNormal3 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal3.mp3";
            public static string ZombieRoarDressedNormal4 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal4.mp3";
            public static string ZombieRoarDressedNormal5 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal5.mp3";
            public static string ZombieRoarDressedNormal6 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal6.mp3";
            public static string ZombieRoarDressedNormal7 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal7.mp3";
            public static string ZombieRoarDressedNormal8 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal8.mp3";
            public static string ZombieRoarDressedNormal9 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal9.mp3";
            /// <summary>
            /// ZombieRoarMedium runs 1 to 15 without gaps, in the same text order: index 1 is
            /// Medium10, index 6 is Medium15 and index 7 is Medium2.
            /// </summary>
            public static string ZombieRoarMedium1 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium1.mp3";
            public static string ZombieRoarMedium10 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium10.mp3";
            public static string ZombieRoarMedium11 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium11.mp3";
            public static string ZombieRoarMedium12 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium12.mp3";
            public static string ZombieRoarMedium13 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium13.mp3";
            public static string ZombieRoarMedium14 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium14.mp3";
            public static string ZombieRoarMedium15 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium15.mp3";
            public static string ZombieRoarMedium2 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium2.mp3";
            public static string ZombieRoarMedium3 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium3.mp3";
            public static string ZombieRoarMedium4 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium4.mp3";
            public static string ZombieRoarMedium5 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium5.mp3";
            public static string ZombieRoarMedium6 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium6.mp3";
            public static string ZombieRoarMedium7 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium7.mp3";
            public static string ZombieRoarMedium8 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium8.mp3";
            public static string ZombieRoarMedium9 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium9.mp3";
            /// <summary>
            /// ZombieRoarStrong runs 1 to 16 except 11, giving 15 files, listed as 1, 10, 12 to 16,
            /// then 2 to 9. A name built with 11 has no matching property, and the count equals
            /// ZombieRoarMedium's 15 even though the highest number is 16.
            /// </summary>
            public static string ZombieRoarStrong1 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong1.mp3";
            public static string ZombieRoarStrong10 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong10.mp3";
            public static string ZombieRoarStrong12 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong12.mp3";
            public static string ZombieRoarStrong13 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong13.mp3";
            public static string ZombieRoarStrong14 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong14.mp3";
            public static string ZombieRoarStrong15 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong15.mp3";
            public static string ZombieRoarStrong16 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong16.mp3";
            public static string ZombieRoarStrong2 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong2.mp3";
            public static string ZombieRoarStrong3 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong3.mp3";
            public static string ZombieRoarStrong4 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong4.mp3";
            public static string ZombieRoarStrong5 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong5.mp3";
            public static string ZombieRoarStrong6 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong6.mp3";
            public static string ZombieRoarStrong7 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong7.mp3";
            public static string ZombieRoarStrong8 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong8.mp3";
            public static string ZombieRoarStrong9 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong9.mp3";
            /// <summary>
            /// ZombieRoarVenom has 10 files numbered 1 to 10 with no gap, listed as 1, 10, then 2
            /// to 9. Its Venom stem is separate from ZombieVenomSpit and Infected_Venom_Shot, which
            /// put the words in other orders.
            /// </summary>
            public static string ZombieRoarVenom1 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom1.mp3";
            public static string ZombieRoarVenom10 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom10.mp3";
            public static string ZombieRoarVenom2 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom2.mp3";
            public static string ZombieRoarVenom3 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom3.mp3";
            public static string ZombieRoarVenom4 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom4.mp3";
            public static string ZombieRoarVenom5 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom5.mp3";
            public static string ZombieRoarVenom6 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom6.mp3";
            public static string ZombieRoarVenom7 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom7.mp3";
            public static string ZombieRoarVenom8 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom8.mp3";
            public static string ZombieRoarVenom9 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom9.mp3";
            /// <summary>
            /// ZombieRoarWoman runs 1 to 9, the only ZombieRoar family whose numbers stay within
            /// one digit, so its listed order is also its numeric order. The five ZombieRoar
            /// families hold 18 + 15 + 15 + 10 + 9 = 67 files.
            /// </summary>
            public static string ZombieRoarWoman1 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman1.mp3";
            public static string ZombieRoarWoman2 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman2.mp3";
            public static string ZombieRoarWoman3 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman3.mp3";
            public static string ZombieRoarWoman4 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman4.mp3";
            public static string ZombieRoarWoman5 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman5.mp3";
            public static string ZombieRoarWoman6 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman6.mp3";
            public static string ZombieRoarWoman7 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman7.mp3";
            public static string ZombieRoarWoman8 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman8.mp3";
            public static string ZombieRoarWoman9 => "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman9.mp3";
            /// <summary>
            /// The four ZombieVenomSpit entries are .ogg, unlike the .mp3 ZombieRoarVenom files
            /// before them, so the two venom-named groups differ in format as well as in name.
            /// </summary>
            public static string ZombieVenomSpit1 => "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit1.ogg";
            public static string ZombieVenomSpit2 => "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit2.ogg";
            public static string ZombieVenomSpit3 => "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit3.ogg";
            /// <summary>
            /// ZombieVenomSpit3_2 stands for the file ZombieVenomSpit3 (2).ogg, whose space and
            /// parentheses cannot appear in an identifier. The trailing _2 in the property name
            /// comes from the parenthesised 2, so the literal, not the property name, gives the
            /// file name.
            /// </summary>
            public static string ZombieVenomSpit3_2 => "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit3 (2).ogg";

            /// <summary>
            /// Builds a new list of the 205 Effects paths on every read, the second largest
            /// allocation of any All here. The entries mirror the properties in order and keep each
            /// file name exactly, including the space in Stone House.mp3, the parentheses in
            /// ZombieVenomSpit3 (2).ogg and the double dot in Raven_Caw7..mp3.
            /// </summary>
            public static IEnumerable<string> All => new List<string>
            {
                "ZXGame_Data\\Sounds\\Effects\\AdvancedFarm.mp3",
                "ZXGame_Data\\Sounds\\Effects\\AdvancedQuarry.mp3",
                "ZXGame_Data\\Sounds\\Effects\\AdvancedUnitCenter.mp3",
                "ZXGame_Data\\Sounds\\Effects\\BallistaAttack1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\BallistaAttack2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\BallistaAttack3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\BallistaNormal.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Bank.mp3",
                "ZXGame_Data\\Sounds\\Effects\\CommandCenter.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ContinueGame.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Dwelling_Ambient1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Dwelling_Ambient2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Dwelling_Ambient3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_BigBuilding1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_BigBuilding2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_Fire1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_Fire2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_Fire3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_SmallBuilding1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_SmallBuilding2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_WallStone.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_WallStone2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_WallStone3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_WallWood.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_WallWood2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Explosion_WallWood3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Farm.mp3",
                "ZXGame_Data\\Sounds\\Effects\\FishermanCottage.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Foundry.mp3",
                "ZXGame_Data\\Sounds\\Effects\\HuntingCottage.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Infected_Venom_Shot1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Infected_Venom_Shot2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Infected_Venom_Shot3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectedBigExplosion.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectedBigExplosion2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectedGiantExplosion.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectedNormalExplosion4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Big1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Big2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Big3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Medium1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Medium2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Medium3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Small1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Small2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Small3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Tiny1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Tiny2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\InfectionBuilding_Tiny3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\LookoutTower.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Lucifer_Shot1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Lucifer_Shot2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Lucifer_Shot3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Market.mp3",
                "ZXGame_Data\\Sounds\\Effects\\MillIron.mp3",
                "ZXGame_Data\\Sounds\\Effects\\MillWood.mp3",
                "ZXGame_Data\\Sounds\\Effects\\OilPlatform.mp3",
                "ZXGame_Data\\Sounds\\Effects\\PauseGame.mp3",
                "ZXGame_Data\\Sounds\\Effects\\PickUpRessource.ogg",
                "ZXGame_Data\\Sounds\\Effects\\PlaceBuilding_Big.mp3",
                "ZXGame_Data\\Sounds\\Effects\\PlaceBuilding_Medium.mp3",
                "ZXGame_Data\\Sounds\\Effects\\PlaceBuilding_Small.mp3",
                "ZXGame_Data\\Sounds\\Effects\\PowerPlant.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Quarry.mp3",
                "ZXGame_Data\\Sounds\\Effects\\RadarTower.mp3",
                "ZXGame_Data\\Sounds\\Effects\\RadarTower1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Ranger_Shot4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw6.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw7..mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_Caw8.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_StartFlight1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Raven_StartFlight2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Sawmill.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ShockingTowerAttack1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ShockingTowerAttack2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ShockingTowerAttack3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ShockingTowerNormal.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Sniper_Attack01.ogg",
                "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Sniper_Shot4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Soldier_Attack_A.ogg",
                "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Soldier_Shot4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\SoldiersCenter.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Stone House.mp3",
                "ZXGame_Data\\Sounds\\Effects\\StoneWorkshop.mp3",
                "ZXGame_Data\\Sounds\\Effects\\TeslaTower.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Thanatos_Shot1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Thanatos_Shot2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Thanatos_Shot3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Titan_Shot1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Titan_Shot2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Titan_Shot3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Warehouse.mp3",
                "ZXGame_Data\\Sounds\\Effects\\WoodWorkshop.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream11.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream14.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream16.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_A_Scream6.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_B_Scream7.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Cut1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Cut2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Cut3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Harvest1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Harvest2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Harvest3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Pick1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Pick2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Worker_Pick3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\Zombie_Death0.wav",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal10.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal11.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal12.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal13.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal14.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal15.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal16.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal17.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal18.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal6.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal7.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal8.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarDressedNormal9.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium10.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium11.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium12.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium13.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium14.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium15.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium6.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium7.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium8.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarMedium9.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong10.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong12.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong13.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong14.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong15.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong16.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong6.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong7.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong8.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarStrong9.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom10.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom6.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom7.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom8.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarVenom9.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman1.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman2.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman3.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman4.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman5.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman6.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman7.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman8.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieRoarWoman9.mp3",
                "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit1.ogg",
                "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit2.ogg",
                "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit3.ogg",
                "ZXGame_Data\\Sounds\\Effects\\ZombieVenomSpit3 (2).ogg",
            };
        }
        /// <summary>
        /// Holds the 45 paths in the Notifications folder, every one ending in .mp3. The names fall
        /// into a Mayor set numbered 1 to 9 and an Officer_ set whose members are mostly told apart
        /// by words, with a few short numbered runs.
        /// </summary>
        public static class Notifications
        {
            /// <summary>
            /// Mayor1 to Mayor9 use single digits, so text order equals numeric order. The entry at
            /// index i of the list is Mayor(i + 1); for example, index 4 is Mayor5.
            /// </summary>
            public static string Mayor1 => "ZXGame_Data\\Sounds\\Notifications\\Mayor1.mp3";
            public static string Mayor2 => "ZXGame_Data\\Sounds\\Notifications\\Mayor2.mp3";
            public static string Mayor3 => "ZXGame_Data\\Sounds\\Notifications\\Mayor3.mp3";
            public static string Mayor4 => "ZXGame_Data\\Sounds\\Notifications\\Mayor4.mp3";
            public static string Mayor5 => "ZXGame_Data\\Sounds\\Notifications\\Mayor5.mp3";
            public static string Mayor6 => "ZXGame_Data\\Sounds\\Notifications\\Mayor6.mp3";
            public static string Mayor7 => "ZXGame_Data\\Sounds\\Notifications\\Mayor7.mp3";
            public static string Mayor8 => "ZXGame_Data\\Sounds\\Notifications\\Mayor8.mp3";
            public static string Mayor9 => "ZXGame_Data\\Sounds\\Notifications\\Mayor9.mp3";
            /// <summary>
            /// The 18 Officer_AlertInfected entries mix three kinds of suffix. There are quantity
            /// words (Dozens, Hundreds, Thousands, Billions), From plus a code, and Group plus the
            /// singular and plural pairs Giant and Giants and Leader and Leaders. The list is in
            /// text order, so Billions comes first and Thousands last.
            /// </summary>
            public static string Officer_AlertInfectedBillions => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedBillions.mp3";
            public static string Officer_AlertInfectedDozens => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedDozens.mp3";
            /// <summary>
            /// The nine From entries use All plus the eight codes E, N, NE, NW, S, SE, SW and W,
            /// listed in text order, so NE and NW come between N and S. A name is formed as
            /// Officer_AlertInfectedFrom + code; for example, SW gives Officer_AlertInfectedFromSW.
            /// </summary>
            public static string Officer_AlertInfectedFromAll => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromAll.mp3";
            public static string Officer_AlertInfectedFromE => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromE.mp3";
            public static string Officer_AlertInfectedFromN => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromN.mp3";
            public static string Officer_AlertInfectedFromNE => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromNE.mp3";
            public static string Officer_AlertInfectedFromNW => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromNW.mp3";
            public static string Officer_AlertInfectedFromS => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromS.mp3";
            public static string Officer_AlertInfectedFromSE => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromSE.mp3";
            public static string Officer_AlertInfectedFromSW => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromSW.mp3";
            public static string Officer_AlertInfectedFromW => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromW.mp3";
            /// <summary>
            /// Giant and Giants, like Leader and Leaders, are distinct files that differ by one
            /// letter. A lookup by prefix on Officer_AlertInfectedGiant matches both, so exact
            /// names are needed to pick one.
            /// </summary>
            public static string Officer_AlertInfectedGiant => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedGiant.mp3";
            public static string Officer_AlertInfectedGiants => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedGiants.mp3";
            public static string Officer_AlertInfectedGroup => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedGroup.mp3";
            public static string Officer_AlertInfectedHundreds => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedHundreds.mp3";
            public static string Officer_AlertInfectedLeader => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedLeader.mp3";
            public static string Officer_AlertInfectedLeaders => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedLeaders.mp3";
            public static string Officer_AlertInfectedThousands => "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedThousands.mp3";
            /// <summary>
            /// Officer_BuildingCompeted and Officer_ResearchCompeted use the word Competed in both
            /// identifier and file name, so a lookup by text must use that exact spelling to match
            /// them.
            /// </summary>
            public static string Officer_BuildingCompeted => "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingCompeted.mp3";
            /// <summary>
            /// Officer_BuildingsInfected and Officer_InfectedAttackingBuildings each run 1 to 3,
            /// while Officer_InfectedAttackingWalls runs 1 to 4, so an index range of 1 to 4 fits
            /// only the walls family.
            /// </summary>
            public static string Officer_BuildingsInfected1 => "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingsInfected1.mp3";
            public static string Officer_BuildingsInfected2 => "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingsInfected2.mp3";
            public static string Officer_BuildingsInfected3 => "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingsInfected3.mp3";
            public static string Officer_InfectedAttackingBuildings1 => "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingBuildings1.mp3";
            public static string Officer_InfectedAttackingBuildings2 => "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingBuildings2.mp3";
            public static string Officer_InfectedAttackingBuildings3 => "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingBuildings3.mp3";
            public static string Officer_InfectedAttackingWalls1 => "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls1.mp3";
            public static string Officer_InfectedAttackingWalls2 => "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls2.mp3";
            public static string Officer_InfectedAttackingWalls3 => "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls3.mp3";
            public static string Officer_InfectedAttackingWalls4 => "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls4.mp3";
            /// <summary>
            /// Officer_NewBuildingsAvailable, Officer_NewTechnologiesAvailable and
            /// Officer_NewUnitsAvailable share the Officer_New...Available frame and have one file
            /// each, so no index is involved.
            /// </summary>
            public static string Officer_NewBuildingsAvailable => "ZXGame_Data\\Sounds\\Notifications\\Officer_NewBuildingsAvailable.mp3";
            public static string Officer_NewTechnologiesAvailable => "ZXGame_Data\\Sounds\\Notifications\\Officer_NewTechnologiesAvailable.mp3";
            public static string Officer_NewUnitsAvailable => "ZXGame_Data\\Sounds\\Notifications\\Officer_NewUnitsAvailable.mp3";
            public static string Officer_ResearchCompeted => "ZXGame_Data\\Sounds\\Notifications\\Officer_ResearchCompeted.mp3";
            /// <summary>
            /// Officer_UnitsAttacked1 to 3 close the class. Together with the two three-file
            /// families and the four-file walls family, they are the only numbered Officer_
            /// entries, 13 in all.
            /// </summary>
            public static string Officer_UnitsAttacked1 => "ZXGame_Data\\Sounds\\Notifications\\Officer_UnitsAttacked1.mp3";
            public static string Officer_UnitsAttacked2 => "ZXGame_Data\\Sounds\\Notifications\\Officer_UnitsAttacked2.mp3";
            public static string Officer_UnitsAttacked3 => "ZXGame_Data\\Sounds\\Notifications\\Officer_UnitsAttacked3.mp3";

            /// <summary>
            /// Builds a new list of the 45 Notifications paths on each read, in property order. The
            /// Mayor paths occupy indices 0 to 8 and the Officer_ paths indices 9 to 44.
            /// </summary>
            public static IEnumerable<string> All => new List<string>
            {
                "ZXGame_Data\\Sounds\\Notifications\\Mayor1.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor2.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor3.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor4.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor5.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor6.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor7.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor8.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Mayor9.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedBillions.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedDozens.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromAll.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromE.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromN.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromNE.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromNW.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromS.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromSE.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromSW.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedFromW.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedGiant.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedGiants.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedGroup.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedHundreds.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedLeader.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedLeaders.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_AlertInfectedThousands.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingCompeted.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingsInfected1.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingsInfected2.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_BuildingsInfected3.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingBuildings1.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingBuildings2.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingBuildings3.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls1.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls2.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls3.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_InfectedAttackingWalls4.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_NewBuildingsAvailable.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_NewTechnologiesAvailable.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_NewUnitsAvailable.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_ResearchCompeted.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_UnitsAttacked1.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_UnitsAttacked2.mp3",
                "ZXGame_Data\\Sounds\\Notifications\\Officer_UnitsAttacked3.mp3",
            };
        }
        /// <summary>
        /// Holds the 246 paths in the UnitVoices folder, the largest class here, grouped under six
        /// prefixes in alphabetical order: Lucifer 41, Ranger 40, Sniper 37, Soldier 37, Thanatos
        /// 43 and Titan 48. Every prefix has Attack, Die, Trained, What and Yes entries, and some
        /// add Bye or Fight. The number of files per kind differs from prefix to prefix, so no
        /// single table of suffixes fits all six.
        /// </summary>
        public static class UnitVoices
        {
            /// <summary>
            /// Lucifer runs Attack1 to 6, Bye, Die2 to 4, Trained1, What1 to 12 and Yes1 to 18.
            /// Attack 1 to 6, Trained1 and What 1 to 12 have the same range for all six prefixes,
            /// so those three kinds can be built the same way for every unit.
            /// </summary>
            public static string Lucifer_Attack1 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack1.mp3";
            public static string Lucifer_Attack2 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack2.mp3";
            public static string Lucifer_Attack3 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack3.mp3";
            public static string Lucifer_Attack4 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack4.mp3";
            public static string Lucifer_Attack5 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack5.mp3";
            public static string Lucifer_Attack6 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack6.mp3";
            /// <summary>
            /// Lucifer_Bye has no number, as do Ranger_Bye and Thanatos_Bye. Titan has Bye1 and
            /// Bye2, and Sniper and Soldier have no Bye entry, so code that builds a Bye name per
            /// unit has to cover all three cases.
            /// </summary>
            public static string Lucifer_Bye => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Bye.mp3";
            /// <summary>
            /// Lucifer's Die numbers start at 2 and run to 4, three files. A name built with Die1
            /// matches for Ranger, Sniper, Soldier, Thanatos and Titan, but not for Lucifer.
            /// </summary>
            public static string Lucifer_Die2 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Die2.mp3";
            public static string Lucifer_Die3 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Die3.mp3";
            public static string Lucifer_Die4 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Die4.mp3";
            /// <summary>
            /// Every prefix has exactly one Trained entry, and in each case it is numbered 1, so
            /// Prefix_Trained1 exists for all six.
            /// </summary>
            public static string Lucifer_Trained1 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Trained1.mp3";
            /// <summary>
            /// The twelve What entries are listed in text order: 1, then 10 to 12, then 2 to 9. The
            /// fifth What entry is What2, and the same order holds for the What block of every
            /// prefix.
            /// </summary>
            public static string Lucifer_What1 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What1.mp3";
            public static string Lucifer_What10 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What10.mp3";
            public static string Lucifer_What11 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What11.mp3";
            public static string Lucifer_What12 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What12.mp3";
            public static string Lucifer_What2 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What2.mp3";
            public static string Lucifer_What3 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What3.mp3";
            public static string Lucifer_What4 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What4.mp3";
            public static string Lucifer_What5 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What5.mp3";
            public static string Lucifer_What6 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What6.mp3";
            public static string Lucifer_What7 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What7.mp3";
            public static string Lucifer_What8 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What8.mp3";
            public static string Lucifer_What9 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What9.mp3";
            /// <summary>
            /// Lucifer_Yes runs 1 to 18 without gaps, as do Thanatos_Yes and Titan_Yes. Ranger_Yes
            /// stops at 17 and skips 13, and Sniper_Yes and Soldier_Yes stop at 12, so the upper
            /// bound of a Yes index depends on the unit.
            /// </summary>
            public static string Lucifer_Yes1 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes1.mp3";
            public static string Lucifer_Yes10 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes10.mp3";
            public static string Lucifer_Yes11 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes11.mp3";
            public static string Lucifer_Yes12 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes12.mp3";
            public static string Lucifer_Yes13 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes13.mp3";
            public static string Lucifer_Yes14 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes14.mp3";
            public static string Lucifer_Yes15 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes15.mp3";
            public static string Lucifer_Yes16 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes16.mp3";
            public static string Lucifer_Yes17 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes17.mp3";
            public static string Lucifer_Yes18 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes18.mp3";
            public static string Lucifer_Yes2 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes2.mp3";
            public static string Lucifer_Yes3 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes3.mp3";
            public static string Lucifer_Yes4 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes4.mp3";
            public static string Lucifer_Yes5 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes5.mp3";
            public static string Lucifer_Yes6 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes6.mp3";
            public static string Lucifer_Yes7 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes7.mp3";
            public static string Lucifer_Yes8 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes8.mp3";
            public static string Lucifer_Yes9 => "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes9.mp3";
            /// <summary>
            /// Ranger runs Attack1 to 6, Bye, Die1 to 4, Trained1, What1 to 12 and 16 Yes entries,
            /// 40 in all.
            /// </summary>
            public static string Ranger_Attack1 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack1.mp3";
            public static string Ranger_Attack2 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack2.mp3";
            public static string Ranger_Attack3 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack3.mp3";
            public static string Ranger_Attack4 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack4.mp3";
            public static string Ranger_Attack5 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack5.mp3";
            public static string Ranger_Attack6 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack6.mp3";
            public static string Ranger_Bye => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Bye.mp3";
            public static string Ranger_Die1 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die1.mp3";
            public static string Ranger_Die2 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die2.mp3";
            public static string Ranger_Die3 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die3.mp3";
            public static string Ranger_Die4 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die4.mp3";
            public static string Ranger_Trained1 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Trained1.mp3";
            public static string Ranger_What1 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What1.mp3";
            public static string Ranger_What10 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What10.mp3";
            public static string Ranger_What11 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What11.mp3";
            public static string Ranger_What12 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What12.mp3";
            public static string Ranger_What2 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What2.mp3";
            public static string Ranger_What3 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What3.mp3";
            public static string Ranger_What4 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What4.mp3";
            public static string Ranger_What5 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What5.mp3";
            public static string Ranger_What6 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What6.mp3";
            public static string Ranger_What7 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What7.mp3";
            public static string Ranger_What8 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What8.mp3";
            public static string Ranger_What9 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What9.mp3";
            public static string Ranger_Yes1 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes1.mp3";
            public static string Ranger_Yes10 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes10.mp3";
            public static string Ranger_Yes11 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes11.mp3";
            public static string Ranger_Yes12 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes12.mp3";
            /// <summary>
            /// Ranger_Yes jumps from 12 to 14: the numbers present are 1 to 12 and 14 to 17. For a
            /// Yes number drawn from 1 to 17, 13 is the one value with no property or path.
            /// </summary>
            public static string Ranger_Yes14 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes14.mp3";
            public static string Ranger_Yes15 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes15.mp3";
            public static string Ranger_Yes16 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes16.mp3";
            public static string Ranger_Yes17 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes17.mp3";
            public static string Ranger_Yes2 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes2.mp3";
            public static string Ranger_Yes3 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes3.mp3";
            public static string Ranger_Yes4 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes4.mp3";
            public static string Ranger_Yes5 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes5.mp3";
            public static string Ranger_Yes6 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes6.mp3";
            public static string Ranger_Yes7 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes7.mp3";
            public static string Ranger_Yes8 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes8.mp3";
            public static string Ranger_Yes9 => "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes9.mp3";
            /// <summary>
            /// Sniper runs Attack1 to 6, Die1 to 6, Trained1, What1 to 12 and Yes1 to 12, 37 in
            /// all, with no Bye. Sniper and Soldier share the same kinds and ranges, apart from how
            /// Soldier names its first Yes entry.
            /// </summary>
            public static string Sniper_Attack1 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack1.mp3";
            public static string Sniper_Attack2 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack2.mp3";
            public static string Sniper_Attack3 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack3.mp3";
            public static string Sniper_Attack4 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack4.mp3";
            public static string Sniper_Attack5 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack5.mp3";
            public static string Sniper_Attack6 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack6.mp3";
            /// <summary>
            /// Sniper_Die runs 1 to 6 with no gap. Soldier matches it, while Ranger and Thanatos
            /// stop at 4, Lucifer has 2 to 4, and Titan reaches 10, so a Die index range differs by
            /// unit.
            /// </summary>
            public static string Sniper_Die1 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die1.mp3";
            public static string Sniper_Die2 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die2.mp3";
            public static string Sniper_Die3 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die3.mp3";
            public static string Sniper_Die4 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die4.mp3";
            public static string Sniper_Die5 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die5.mp3";
            public static string Sniper_Die6 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die6.mp3";
            public static string Sniper_Trained1 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Trained1.mp3";
            public static string Sniper_What1 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What1.mp3";
            public static string Sniper_What10 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What10.mp3";
            public static string Sniper_What11 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What11.mp3";
            public static string Sniper_What12 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What12.mp3";
            public static string Sniper_What2 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What2.mp3";
            public static string Sniper_What3 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What3.mp3";
            public static string Sniper_What4 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What4.mp3";
            public static string Sniper_What5 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What5.mp3";
            public static string Sniper_What6 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What6.mp3";
            public static string Sniper_What7 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What7.mp3";
            public static string Sniper_What8 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What8.mp3";
            public static string Sniper_What9 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What9.mp3";
            public static string Sniper_Yes1 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes1.mp3";
            public static string Sniper_Yes10 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes10.mp3";
            public static string Sniper_Yes11 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes11.mp3";
            public static string Sniper_Yes12 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes12.mp3";
            public static string Sniper_Yes2 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes2.mp3";
            public static string Sniper_Yes3 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes3.mp3";
            public static string Sniper_Yes4 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes4.mp3";
            public static string Sniper_Yes5 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes5.mp3";
            public static string Sniper_Yes6 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes6.mp3";
            public static string Sniper_Yes7 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes7.mp3";
            public static string Sniper_Yes8 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes8.mp3";
            public static string Sniper_Yes9 => "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes9.mp3";
            /// <summary>
            /// Soldier mirrors Sniper's kinds and counts, 37 in all, except that its first Yes file
            /// is named Soldier_Yes1-01 rather than Soldier_Yes1.
            /// </summary>
            public static string Soldier_Attack1 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack1.mp3";
            public static string Soldier_Attack2 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack2.mp3";
            public static string Soldier_Attack3 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack3.mp3";
            public static string Soldier_Attack4 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack4.mp3";
            public static string Soldier_Attack5 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack5.mp3";
            public static string Soldier_Attack6 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack6.mp3";
            public static string Soldier_Die1 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die1.mp3";
            public static string Soldier_Die2 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die2.mp3";
            public static string Soldier_Die3 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die3.mp3";
            public static string Soldier_Die4 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die4.mp3";
            public static string Soldier_Die5 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die5.mp3";
            public static string Soldier_Die6 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die6.mp3";
            public static string Soldier_Trained1 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Trained1.mp3";
            public static string Soldier_What1 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What1.mp3";
            public static string Soldier_What10 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What10.mp3";
            public static string Soldier_What11 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What11.mp3";
            public static string Soldier_What12 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What12.mp3";
            public static string Soldier_What2 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What2.mp3";
            public static string Soldier_What3 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What3.mp3";
            public static string Soldier_What4 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What4.mp3";
            public static string Soldier_What5 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What5.mp3";
            public static string Soldier_What6 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What6.mp3";
            public static string Soldier_What7 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What7.mp3";
            public static string Soldier_What8 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What8.mp3";
            public static string Soldier_What9 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What9.mp3";
            public static string Soldier_Yes10 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes10.mp3";
            /// <summary>
            /// The file name Soldier_Yes1-01.mp3 contains a hyphen, which the identifier turns into
            /// an underscore, so the property is Soldier_Yes1_01 and a name built as Soldier_Yes +
            /// 1 finds nothing. It is listed after Soldier_Yes10, whereas an ordinal comparison
            /// would put Yes1-01 first, since the hyphen's code is lower than that of the digit 0.
            /// </summary>
            public static string Soldier_Yes1_01 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes1-01.mp3";
            public static string Soldier_Yes11 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes11.mp3";
            public static string Soldier_Yes12 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes12.mp3";
            public static string Soldier_Yes2 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes2.mp3";
            public static string Soldier_Yes3 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes3.mp3";
            public static string Soldier_Yes4 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes4.mp3";
            public static string Soldier_Yes5 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes5.mp3";
            public static string Soldier_Yes6 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes6.mp3";
            public static string Soldier_Yes7 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes7.mp3";
            public static string Soldier_Yes8 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes8.mp3";
            public static string Soldier_Yes9 => "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes9.mp3";
            /// <summary>
            /// Thanatos runs Attack1 to 6, Bye, Die1 to 4, Fight, Trained1, What1 to 12 and Yes1 to
            /// 18, 43 in all.
            /// </summary>
            public static string Thanatos_Attack1 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack1.mp3";
            public static string Thanatos_Attack2 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack2.mp3";
            public static string Thanatos_Attack3 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack3.mp3";
            public static string Thanatos_Attack4 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack4.mp3";
            public static string Thanatos_Attack5 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack5.mp3";
            public static string Thanatos_Attack6 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack6.mp3";
            public static string Thanatos_Bye => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Bye.mp3";
            public static string Thanatos_Die1 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die1.mp3";
            public static string Thanatos_Die2 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die2.mp3";
            public static string Thanatos_Die3 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die3.mp3";
            public static string Thanatos_Die4 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die4.mp3";
            /// <summary>
            /// Thanatos_Fight is the only Fight entry among the six prefixes and has no number, so
            /// a per-unit lookup of a Fight name finds a match for Thanatos alone.
            /// </summary>
            public static string Thanatos_Fight => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Fight.mp3";
            public static string Thanatos_Trained1 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Trained1.mp3";
            public static string Thanatos_What1 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What1.mp3";
            public static string Thanatos_What10 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What10.mp3";
            public static string Thanatos_What11 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What11.mp3";
            public static string Thanatos_What12 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What12.mp3";
            public static string Thanatos_What2 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What2.mp3";
            public static string Thanatos_What3 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What3.mp3";
            public static string Thanatos_What4 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What4.mp3";
            public static string Thanatos_What5 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What5.mp3";
            public static string Thanatos_What6 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What6.mp3";
            public static string Thanatos_What7 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What7.mp3";
            public static string Thanatos_What8 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What8.mp3";
            public static string Thanatos_What9 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What9.mp3";
            public static string Thanatos_Yes1 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes1.mp3";
            public static string Thanatos_Yes10 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes10.mp3";
            public static string Thanatos_Yes11 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes11.mp3";
            public static string Thanatos_Yes12 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes12.mp3";
            public static string Thanatos_Yes13 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes13.mp3";
            public static string Thanatos_Yes14 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes14.mp3";
            public static string Thanatos_Yes15 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes15.mp3";
            public static string Thanatos_Yes16 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes16.mp3";
            public static string Thanatos_Yes17 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes17.mp3";
            public static string Thanatos_Yes18 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes18.mp3";
            public static string Thanatos_Yes2 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes2.mp3";
            public static string Thanatos_Yes3 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes3.mp3";
            public static string Thanatos_Yes4 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes4.mp3";
            public static string Thanatos_Yes5 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes5.mp3";
            public static string Thanatos_Yes6 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes6.mp3";
            public static string Thanatos_Yes7 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes7.mp3";
            public static string Thanatos_Yes8 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes8.mp3";
            public static string Thanatos_Yes9 => "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes9.mp3";
            /// <summary>
            /// Titan's entries are the only .wav files in UnitVoices, but not all of Titan's
            /// entries are .wav. Attack, Die, Trained, What and Yes1 to 12 are .wav, while Bye1,
            /// Bye2 and Yes13 to 18 are .mp3, so the format must be read from each path's extension
            /// even within one unit.
            /// </summary>
            public static string Titan_Attack1 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack1.wav";
            public static string Titan_Attack2 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack2.wav";
            public static string Titan_Attack3 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack3.wav";
            public static string Titan_Attack4 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack4.wav";
            public static string Titan_Attack5 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack5.wav";
            public static string Titan_Attack6 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack6.wav";
            /// <summary>
            /// Titan_Bye1 and Titan_Bye2 are .mp3, between .wav Attack and Die entries, and Titan
            /// is the only prefix with numbered Bye files.
            /// </summary>
            public static string Titan_Bye1 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Bye1.mp3";
            public static string Titan_Bye2 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Bye2.mp3";
            /// <summary>
            /// Titan_Die uses 1 to 4 and 6 to 10, nine files, listed as 1, 10, 2, 3, 4, 6, 7, 8, 9.
            /// The number 5 has no entry, and Titan has the widest Die range of any prefix.
            /// </summary>
            public static string Titan_Die1 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die1.wav";
            public static string Titan_Die10 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die10.wav";
            public static string Titan_Die2 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die2.wav";
            public static string Titan_Die3 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die3.wav";
            public static string Titan_Die4 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die4.wav";
            public static string Titan_Die6 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die6.wav";
            public static string Titan_Die7 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die7.wav";
            public static string Titan_Die8 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die8.wav";
            public static string Titan_Die9 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die9.wav";
            public static string Titan_Trained1 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Trained1.wav";
            public static string Titan_What1 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What1.wav";
            public static string Titan_What10 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What10.wav";
            public static string Titan_What11 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What11.wav";
            public static string Titan_What12 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What12.wav";
            public static string Titan_What2 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What2.wav";
            public static string Titan_What3 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What3.wav";
            public static string Titan_What4 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What4.wav";
            public static string Titan_What5 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What5.wav";
            public static string Titan_What6 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What6.wav";
            public static string Titan_What7 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What7.wav";
            public static string Titan_What8 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What8.wav";
            public static string Titan_What9 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What9.wav";
            public static string Titan_Yes1 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes1.wav";
            public static string Titan_Yes10 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes10.wav";
            public static string Titan_Yes11 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes11.wav";
            public static string Titan_Yes12 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes12.wav";
            /// <summary>
            /// From Yes13 the Titan Yes files switch to .mp3, so the extension changes twice in the
            /// listed order: .wav for Yes1 and Yes10 to 12, .mp3 for Yes13 to 18, then .wav again
            /// for Yes2 to 9.
            /// </summary>
            public static string Titan_Yes13 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes13.mp3";
            public static string Titan_Yes14 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes14.mp3";
            public static string Titan_Yes15 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes15.mp3";
            public static string Titan_Yes16 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes16.mp3";
            public static string Titan_Yes17 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes17.mp3";
            public static string Titan_Yes18 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes18.mp3";
            public static string Titan_Yes2 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes2.wav";
            public static string Titan_Yes3 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes3.wav";
            public static string Titan_Yes4 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes4.wav";
            public static string Titan_Yes5 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes5.wav";
            public static string Titan_Yes6 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes6.wav";
            public static string Titan_Yes7 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes7.wav";
            public static string Titan_Yes8 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes8.wav";
            public static string Titan_Yes9 => "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes9.wav";

            /// <summary>
            /// Builds a new list of all 246 UnitVoices paths on each read, the largest allocation
            /// of any All here, in property order. Each prefix's entries are contiguous: Lucifer
            /// occupies indices 0 to 40, Ranger 41 to 80, Sniper 81 to 117, Soldier 118 to 154,
            /// Thanatos 155 to 197 and Titan 198 to 245.
            /// </summary>
            public static IEnumerable<string> All => new List<string>
            {
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Attack6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Bye.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Die2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Die3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Die4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Trained1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_What9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes13.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes14.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes15.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes16.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes17.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes18.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Lucifer_Yes9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Attack6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Bye.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Die4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Trained1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_What9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes14.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes15.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes16.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes17.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Ranger_Yes9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Attack6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Die6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Trained1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_What9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Sniper_Yes9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Attack6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Die6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Trained1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_What9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes1-01.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Soldier_Yes9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Attack6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Bye.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Die4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Fight.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Trained1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_What9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes10.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes11.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes12.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes13.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes14.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes15.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes16.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes17.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes18.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes3.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes4.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes5.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes6.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes7.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes8.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Thanatos_Yes9.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack1.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack2.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack3.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack4.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack5.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Attack6.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Bye1.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Bye2.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die1.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die10.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die2.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die3.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die4.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die6.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die7.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die8.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Die9.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Trained1.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What1.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What10.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What11.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What12.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What2.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What3.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What4.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What5.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What6.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What7.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What8.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_What9.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes1.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes10.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes11.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes12.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes13.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes14.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes15.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes16.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes17.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes18.mp3",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes2.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes3.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes4.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes5.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes6.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes7.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes8.wav",
                "ZXGame_Data\\Sounds\\UnitVoices\\Titan_Yes9.wav",
            };
        }
    }
}
