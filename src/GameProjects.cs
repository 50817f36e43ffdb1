/*
 * Gives named access to the text renderers of one fixed project. GetProject resolves that project
 * from a constant id, and each nested getter asks it for one renderer by another constant id. No
 * state is kept, so every call resolves both the project and the renderer again. Callers bind to a
 * renderer only through the getter number, and that number has no link to the id value.
 */
using DXVision;

/// <summary>
/// This holder is stateless; every lookup below passes through GetProject.
/// </summary>
public static class GameProjects
{
    /// <summary>
    /// The project is resolved by a fixed id instead of DXProject.Current, so these renderers come
    /// from the same project whichever project is current.
    /// </summary>
    public static DXProject GetProject()
    {
        // The uL suffix makes this literal a ulong, the key type FromID takes here.
        return DXProject.FromID(7969835573169938409uL);
    }

    /// <summary>
    /// This class has 51 getters that differ only in their id literal; the number in each name is a
    /// position in this list, not derived from the id.
    /// </summary>
    public static class TextRenderers
    {
        /// <summary>
        /// Each getter makes two calls, GetProject and then TextRendererFromID on its result, on
        /// every invocation.
        /// </summary>
        public static DXTextRenderer GetTextRenderer01()
        {
            // 15835174368056943375 is above long.MaxValue (9223372036854775807), so it fits only
            // an unsigned ulong literal and not a signed long.
            return GameProjects.GetProject().TextRendererFromID(15835174368056943375uL);
        }

        /// <summary>
        /// The ids are in no numeric order (01 is larger than 02), so a renderer must be found by
        /// getter number, not by scanning the ids.
        /// </summary>
        public static DXTextRenderer GetTextRenderer02()
        {
            return GameProjects.GetProject().TextRendererFromID(4197982392404213948uL);
        }

        public static DXTextRenderer GetTextRenderer03()
        {
            return GameProjects.GetProject().TextRendererFromID(1637578993598904207uL);
        }

        public static DXTextRenderer GetTextRenderer04()
        {
            return GameProjects.GetProject().TextRendererFromID(8063990068963886322uL);
        }

        /// <summary>
        /// Only the literal ties a getter to its renderer; swapping two id literals silently swaps
        /// what callers receive, with no compile error.
        /// </summary>
        public static DXTextRenderer GetTextRenderer05()
        {
            return GameProjects.GetProject().TextRendererFromID(7719672599657726482uL);
        }

        public static DXTextRenderer GetTextRenderer06()
        {
            return GameProjects.GetProject().TextRendererFromID(1957480703391621388uL);
        }

        public static DXTextRenderer GetTextRenderer07()
        {
            return GameProjects.GetProject().TextRendererFromID(5360554920431607229uL);
        }

        public static DXTextRenderer GetTextRenderer08()
        {
            return GameProjects.GetProject().TextRendererFromID(117301871088107162uL);
        }

        public static DXTextRenderer GetTextRenderer09()
        {
            return GameProjects.GetProject().TextRendererFromID(5260510810951231712uL);
        }

        public static DXTextRenderer GetTextRenderer10()
        {
            return GameProjects.GetProject().TextRendererFromID(4042824103823324162uL);
        }

        /// <summary>
        /// Like every getter here, this one resolves the project again instead of reusing one from
        /// an earlier call.
        /// </summary>
        public static DXTextRenderer GetTextRenderer11()
        {
            return GameProjects.GetProject().TextRendererFromID(3887424730181604410uL);
        }

        public static DXTextRenderer GetTextRenderer12()
        {
            return GameProjects.GetProject().TextRendererFromID(5228420500271491343uL);
        }

        public static DXTextRenderer GetTextRenderer13()
        {
            return GameProjects.GetProject().TextRendererFromID(2891425533747471713uL);
        }

        public static DXTextRenderer GetTextRenderer14()
        {
            return GameProjects.GetProject().TextRendererFromID(8474924268239728072uL);
        }

        public static DXTextRenderer GetTextRenderer15()
        {
            return GameProjects.GetProject().TextRendererFromID(3809072294293350669uL);
        }

        /// <summary>
        /// 13193636868142370062 is also above long.MaxValue and needs the ulong type.
        /// </summary>
        public static DXTextRenderer GetTextRenderer16()
        {
            return GameProjects.GetProject().TextRendererFromID(13193636868142370062uL);
        }

        public static DXTextRenderer GetTextRenderer17()
        {
            return GameProjects.GetProject().TextRendererFromID(6712899455979472248uL);
        }

        public static DXTextRenderer GetTextRenderer18()
        {
            return GameProjects.GetProject().TextRendererFromID(2298554395416653677uL);
        }

        public static DXTextRenderer GetTextRenderer19()
        {
            return GameProjects.GetProject().TextRendererFromID(8050911841360566231uL);
        }

        public static DXTextRenderer GetTextRenderer20()
        {
            return GameProjects.GetProject().TextRendererFromID(4412316739646243219uL);
        }

        public static DXTextRenderer GetTextRenderer21()
        {
            return GameProjects.GetProject().TextRendererFromID(8111862535206165157uL);
        }

        public static DXTextRenderer GetTextRenderer22()
        {
            return GameProjects.GetProject().TextRendererFromID(6561233062625709458uL);
        }

        /// <summary>
        /// 16909863717725616108 is another id beyond the signed 64-bit range.
        /// </summary>
        public static DXTextRenderer GetTextRenderer23()
        {
            return GameProjects.GetProject().TextRendererFromID(16909863717725616108uL);
        }

        public static DXTextRenderer GetTextRenderer24()
        {
            return GameProjects.GetProject().TextRendererFromID(7134799633639050411uL);
        }

        public static DXTextRenderer GetTextRenderer25()
        {
            return GameProjects.GetProject().TextRendererFromID(5224411556162777684uL);
        }

        public static DXTextRenderer GetTextRenderer26()
        {
            return GameProjects.GetProject().TextRendererFromID(2872941819650425109uL);
        }

        public static DXTextRenderer GetTextRenderer27()
        {
            return GameProjects.GetProject().TextRendererFromID(3495140933184384048uL);
        }

        public static DXTextRenderer GetTextRenderer28()
        {
            return GameProjects.GetProject().TextRendererFromID(4798940214994941588uL);
        }

        public static DXTextRenderer GetTextRenderer29()
        {
            return GameProjects.GetProject().TextRendererFromID(3146980684221186214uL);
        }

        /// <summary>
        /// Each getter returns whatever TextRendererFromID gives for its id; no null check or
        /// fallback is done here, so callers get that result unchanged.
        /// </summary>
        public static DXTextRenderer GetTextRenderer30()
        {
            return GameProjects.GetProject().TextRendererFromID(5821068331301629667uL);
        }

        public static DXTextRenderer GetTextRenderer31()
        {
            return GameProjects.GetProject().TextRendererFromID(901721749792686462uL);
        }

        public static DXTextRenderer GetTextRenderer32()
        {
            return GameProjects.GetProject().TextRendererFromID(7677808775302786337uL);
        }

        public static DXTextRenderer GetTextRenderer33()
        {
            return GameProjects.GetProject().TextRendererFromID(4530680655577685052uL);
        }

        public static DXTextRenderer GetTextRenderer34()
        {
            return GameProjects.GetProject().TextRendererFromID(8868385191946181858uL);
        }

        public static DXTextRenderer GetTextRenderer35()
        {
            return GameProjects.GetProject().TextRendererFromID(786260374274519814uL);
        }

        /// <summary>
        /// 14719576265884677597 is the fourth id in this list above long.MaxValue, after those of
        /// 01, 16 and 23.
        /// </summary>
        public static DXTextRenderer GetTextRenderer36()
        {
            return GameProjects.GetProject().TextRendererFromID(14719576265884677597uL);
        }

        public static DXTextRenderer GetTextRenderer37()
        {
            return GameProjects.GetProject().TextRendererFromID(8005268065110268814uL);
        }

        public static DXTextRenderer GetTextRenderer38()
        {
            return GameProjects.GetProject().TextRendererFromID(3257664525987032987uL);
        }

        public static DXTextRenderer GetTextRenderer39()
        {
            return GameProjects.GetProject().TextRendererFromID(7482937090122721818uL);
        }

        public static DXTextRenderer GetTextRenderer40()
        {
            return GameProjects.GetProject().TextRendererFromID(4898494799793624759uL);
        }

        public static DXTextRenderer GetTextRenderer41()
        {
            return GameProjects.GetProject().TextRendererFromID(7538002990332950392uL);
        }

        public static DXTextRenderer GetTextRenderer42()
        {
            return GameProjects.GetProject().TextRendererFromID(1710356059631396648uL);
        }

        /// <summary>
        /// An id copied here must match the project's renderer id exactly; a one-digit slip still
        /// compiles as a valid ulong.
        /// </summary>
        public static DXTextRenderer GetTextRenderer43()
        {
            return GameProjects.GetProject().TextRendererFromID(3071262166694284517uL);
        }

        public static DXTextRenderer GetTextRenderer44()
        {
            return GameProjects.GetProject().TextRendererFromID(5793874985887957493uL);
        }

        public static DXTextRenderer GetTextRenderer45()
        {
            return GameProjects.GetProject().TextRendererFromID(5491301214768429820uL);
        }

        public static DXTextRenderer GetTextRenderer46()
        {
            return GameProjects.GetProject().TextRendererFromID(6011780143134880368uL);
        }

        public static DXTextRenderer GetTextRenderer47()
        {
            return GameProjects.GetProject().TextRendererFromID(4599958297696502460uL);
        }

        public static DXTextRenderer GetTextRenderer48()
        {
            return GameProjects.GetProject().TextRendererFromID(8355129169811739426uL);
        }

        public static DXTextRenderer GetTextRenderer49()
        {
            return GameProjects.GetProject().TextRendererFromID(3327427064908961787uL);
        }

        public static DXTextRenderer GetTextRenderer50()
        {
            return GameProjects.GetProject().TextRendererFromID(732508175775779699uL);
        }

        /// <summary>
        /// This is the last of the 51 getters; a new renderer needs its own getter with its own id
        /// literal.
        /// </summary>
        public static DXTextRenderer GetTextRenderer51()
        {
            return GameProjects.GetProject().TextRendererFromID(3384802274882865793uL);
        }
    }
}
