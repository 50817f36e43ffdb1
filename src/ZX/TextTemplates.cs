/*
 * Gives named access to the text renderers stored in one DXProject, each fetched by a fixed
 * numeric ID. The properties are expression-bodied, so every read calls DXProject.FromID and
 * TextRendererFromID again rather than keeping a stored field.
 */
using DXVision;

namespace ZX
{
    public static class TextTemplates
    {
        /// <summary>
        /// The project lookup runs on each access; each renderer property below goes through it.
        /// </summary>
        public static DXProject Project => DXProject.FromID(7969835573169938409);

        /// <summary>
        /// Groups the interface text renderers; the property name is the only way callers pick a
        /// style, and the ID behind it must match a renderer in the project.
        /// </summary>
        public static class Interface
        {
            /// <summary>
            /// Renaming a property here means changing its callers too, while the ID must stay the
            /// same to reach the same renderer.
            /// </summary>
            public static DXTextRenderer Button => Project.TextRendererFromID(15835174368056943375);
            public static DXTextRenderer ButtonGreen => Project.TextRendererFromID(4197982392404213948);
            public static DXTextRenderer ButtonGreenSmall => Project.TextRendererFromID(1637578993598904207);
            public static DXTextRenderer ButtonSteam => Project.TextRendererFromID(8063990068963886322);
            public static DXTextRenderer EditBox => Project.TextRendererFromID(5360554920431607229);
            public static DXTextRenderer FixedBig => Project.TextRendererFromID(117301871088107162);
            public static DXTextRenderer FixedBigWithBox => Project.TextRendererFromID(5260510810951231712);
            public static DXTextRenderer LoadingText => Project.TextRendererFromID(3887424730181604410);
            public static DXTextRenderer MapEventDescription => Project.TextRendererFromID(2891425533747471713);
            public static DXTextRenderer MapEventTitle => Project.TextRendererFromID(8474924268239728072);
            public static DXTextRenderer Message => Project.TextRendererFromID(13193636868142370062);
            public static DXTextRenderer Normal => Project.TextRendererFromID(16909863717725616108);
            public static DXTextRenderer NormalBig => Project.TextRendererFromID(7134799633639050411);
            public static DXTextRenderer NormalBigWhiteBorder => Project.TextRendererFromID(5224411556162777684);
            public static DXTextRenderer NormalBold => Project.TextRendererFromID(2872941819650425109);
            public static DXTextRenderer NormalGrayBK => Project.TextRendererFromID(4798940214994941588);
            public static DXTextRenderer NormalGreen => Project.TextRendererFromID(3146980684221186214);
            public static DXTextRenderer Quote => Project.TextRendererFromID(901721749792686462);
            public static DXTextRenderer ResourceGenerated => Project.TextRendererFromID(4530680655577685052);
            public static DXTextRenderer ResourceValue => Project.TextRendererFromID(14719576265884677597);
            public static DXTextRenderer TestFont => Project.TextRendererFromID(7482937090122721818);
            public static DXTextRenderer Title => Project.TextRendererFromID(4898494799793624759);
            public static DXTextRenderer TitleCool => Project.TextRendererFromID(7538002990332950392);
            public static DXTextRenderer TitleFixed => Project.TextRendererFromID(1710356059631396648);
            public static DXTextRenderer TitleSmall => Project.TextRendererFromID(3071262166694284517);
            public static DXTextRenderer TitleSmallFixed => Project.TextRendererFromID(5793874985887957493);
            public static DXTextRenderer TooltipKey => Project.TextRendererFromID(4599958297696502460);
            public static DXTextRenderer VictorianBig => Project.TextRendererFromID(8355129169811739426);
        }
    }
}
