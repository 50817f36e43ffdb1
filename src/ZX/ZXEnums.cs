/*
 * Defines the game's shared enumerations: two bit-flag masks, one for map blocking and one for
 * entity bodies, and plain value lists for colonists, difficulty, alignment, cliff pieces,
 * animations, bonus items and points, and building. The flag masks are meant to be combined with
 * bitwise OR and tested with AND, while the other enums carry one value at a time, several of them
 * stored as a single byte.
 */
using System.Xml.Serialization;
using DXVision;

namespace ZX
{
    /// <summary>
    /// Implemented by anything that can produce a ZXHelp description on request.
    /// </summary>
    internal interface IZXHelp
    {
        ZXHelp GetHelp();
    }

    /// <summary>
    /// All sets every bit, so it matches any nonzero mask. The bit values here differ from
    /// ZXBodyMask (Wall is 0x800 here but 0x2000 there), so the two masks must not be cast into
    /// each other.
    /// </summary>
    [System.Flags]
    public enum ZXBlockMask : uint
    {
        None = 0,
        All = 0xffffffff,
        Geography = 1,
        Opaque = 2,
        OutsideMap = 0x100,
        Wall = 0x800,
        Door = 0x1000,
        Building = 0x2000,
        /// <summary>
        /// Combines Building, Door and Wall, giving 0x3800.
        /// </summary>
        Structure = Building | Door | Wall,
        Lava = 0x4000,
        InfectedGround = 0x8000,
    }

    [System.Flags]
    public enum ZXBodyMask : uint
    {
        None = 0,
        All = 0xffffffff,
        Geography = 1,
        /// <summary>
        /// Geography, Structure, Building and Wall give 0x1 | 0x800 | 0x1000 | 0x2000 = 0x3801, and
        /// Door is not part of it.
        /// </summary>
        Static = Geography | Structure | Building | Wall,
        Dynamic = 0x2,
        Kinematic = 0x4,
        Died = 0x8,
        Player = 0x20,
        Colonist = 0x200,
        Unit = 0x400,
        Structure = 0x800,
        Building = 0x1000,
        Wall = 0x2000,
        Door = 0x4000,
        HasPeople = 0x8000,
        Lava = 0x10000,
        InfectedCapsule = 0x20000,
        Empire = 0x100000,
        Zombie = 0x200000,
        Scavenger = 0x400000,
        Friend = 0x2000000,
        Enemy = 0x4000000,
        Neutral = 0x8000000,
        Inflamable = 0x10000000,
        Explotable = 0x20000000,
        Pickable = 0x40000000,
        Deffensive = 0x40000,
        NeutralJoinable = 0x80000,
        /// <summary>
        /// The only bit of a dead entity's body.
        /// </summary>
        Wreckage = 0x800000,
    }

    public enum ZXColonistType
    {
        None = 0,
        Citizen = 1,
        Miner = 2,
        Lumberjack = 3,
        Hunter = 4,
        Farmer=5,
    }

    public enum ZXCampaignDifficultyType
    {
        Easy = 0,
        Accesible = 1,
        Challenging = 2,
        Hard = 3,
        Brutal = 4,
        Nightmare = 5,
        Apocalypse = 6,
    }

    /// <summary>
    /// Stored as a byte; the numbering lists the top row, then the bottom row, then the middle, so
    /// values do not run in row order.
    /// </summary>
    public enum ZXAlignment : byte
    {
        TopLeft = 0,
        TopCenter = 1,
        TopRight = 2,
        BottomLeft = 3,
        BottomCenter = 4,
        BottomRight = 5,
        MiddleLeft = 6,
        MiddleRight = 7,
        Center = 8
    }

    /// <summary>
    /// Byte-sized and numbered without gaps from 0 to 33.
    /// </summary>
    public enum ZXCliffPieceType : byte
    {
        Bottom = 0,
        Top = 1,
        Left = 2,
        Right = 3,
        BottomRight = 4,
        BottomLeft = 5,
        TopRight = 6,
        TopLeft = 7,
        InnerBottomRight = 8,
        InnerBottomLeft = 9,
        InnerTopRight = 10,
        InnerTopLeft = 11,
        ExtraTop = 12,
        ExtraLeft = 13,
        ExtraRight = 14,
        ExtraBottom = 15,
        Cross = 16,
        // The pieces ZXMapDrawer lays; the theme looks up templates named after each value.
        Base = 17,
        CurvedBaseLeft = 18,
        CurvedBaseRight = 19,
        CurvedBaseLeftInverted = 20,
        CurvedBaseRightInverted = 21,
        Length = 22,
        Width = 23,
        WidthRight = 24,
        WidthLeft = 25,
        CornerDownLeft = 26,
        CornerDownRight = 27,
        CornerUpLeft = 28,
        CornerUpRight = 29,
        AngleInverseRight = 30,
        AngleInverseLeft = 31,
        RoundedAngleInverseLeft = 32,
        RoundedAngleInverseRight = 33,
    }

    /// <summary>
    /// Values are implicit and consecutive, so None is 0, Normal 1 and Interact 24; inserting a
    /// member shifts every later value.
    /// </summary>
    public enum ZXAnimationType
    {
        None = 0,
        Normal,
        Special,
        Wound,
        Attack,
        LoadAttack,
        Die,
        NormalCarry,
        PrepareCut,
        Cut,
        PrepareHarvest,
        Harvest,
        PreparePick,
        Pick,
        Walk,
        WalkFast,
        Run,
        WalkCarry,
        WoundCarry,
        Jump,
        Fight,
        Fly,
        PrepareFly,
        Throw,
        Interact
    }

    public enum ZXBonusItemCategoryType
    {
        None = 0,
        BottleBox = 1,
        Book = 2,
        Paper = 3,
        Archive = 4,
        Cupboard = 5,
        Blackboard = 6,
        SafeBox = 7,
        WoodBox = 8,
        ArmyBox = 9,
        Barrel = 10,
        RadioDevice = 11,
        ScienceUtil = 12,
        Relic = 13,
        Jewel = 14,
        TechnologyKit = 15,
        ScienceKit = 16,
        BookSelf = 17
    }

    /// <summary>
    /// Numbered 0, 1 and 3; casting 2 yields an unnamed value.
    /// </summary>
    public enum ZXBonusPointType
    {
        None = 0,
        Empire = 1,
        Research = 3,
    }

    public enum ZXBuildMode : byte
    {
        Building = 0,
        Upgrading = 1,
        ExecutingCommand = 2,
    }

    public enum ZXBuildingTargetType : byte
    {
        None = 0,
        EmptyArea = 1,
        NearWood = 2,
        NearSea = 3,
        NearGrass = 4,
        NearMineral = 5,
        OilSource = 6,
        CommandCenter = 7
    }
}
