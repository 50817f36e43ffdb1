/*
 * Gives named access to levels of the current project: each static property indexes
 * DXProject.Current.Levels with a fixed 64-bit key and returns the DXLevel stored there. The
 * properties are expression-bodied, so nothing is cached and the lookup runs again on every read,
 * following whichever project DXProject.Current refers to at that moment.
 */
using DXVision;

namespace ZX {
    /// <summary>
    /// Every getter reads DXProject.Current before indexing, so a current project has to be set
    /// before any of these properties is used.
    /// </summary>
    static class Levels {
        /// <summary>
        /// The UL suffix types every key as ulong, so keys small enough for int or long are written
        /// the same way as large ones such as the Empty512 key.
        /// </summary>
        public static DXLevel A01_NewColony => DXProject.Current.Levels[ 8305693924416223365UL];
        public static DXLevel Empty512 => DXProject.Current.Levels[ 14478065410153111684UL];
        public static DXLevel LibertyStatue => DXProject.Current.Levels[ 5053581143106388541UL];
        public static DXLevel MapStyle_AL => DXProject.Current.Levels[ 6402719138402381961UL];
        public static DXLevel MapStyle_BR => DXProject.Current.Levels[ 9149634758746032452UL];
        public static DXLevel MapStyle_DS => DXProject.Current.Levels[ 4410238034316476793UL];
        public static DXLevel MapStyle_TM => DXProject.Current.Levels[ 1157068688032428183UL];
        public static DXLevel TemplateMountainsBR => DXProject.Current.Levels[ 7893695650092913700UL];
        public static DXLevel TemplateUnits => DXProject.Current.Levels[ 3316342262096235688UL];
        public static DXLevel Test_Buildings => DXProject.Current.Levels[ 625360231500491490UL];
        public static DXLevel Test_ClosedLevel => DXProject.Current.Levels[ 3121690160925826877UL];
        public static DXLevel Test_ColonyA => DXProject.Current.Levels[ 1913133997633358509UL];
        public static DXLevel Test_Empty128 => DXProject.Current.Levels[ 15224120775966564554UL];
        public static DXLevel Test_Empty256 => DXProject.Current.Levels[ 3207426280861188348UL];
        public static DXLevel Test_Mountains => DXProject.Current.Levels[ 4603266010528545529UL];
        public static DXLevel Test_Painter256 => DXProject.Current.Levels[ 9172058217204057797UL];
        public static DXLevel Test_Style_A => DXProject.Current.Levels[ 9769090367303341832UL];
        public static DXLevel Test_Trees => DXProject.Current.Levels[ 10671029601078805806UL];
        public static DXLevel Trailer_Colony => DXProject.Current.Levels[ 3387771704262109029UL];
    }
}
