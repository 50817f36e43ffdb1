/*
 * Maps 72 numbered getters to levels of the current project, each by a fixed ulong key into
 * DXProject.Current.Levels. No state is kept: every call reads the current project again, so the
 * same getter can return a level from a different project if the current one changes. The
 * numbering follows the keys in ascending numeric order, from the smallest id at 01 to the largest
 * at 72.
 */
using DXVision;

/// <summary>
/// There are 72 getters with ids ascending from 70490581142232172 to 15224120775966564554, so
/// getter numbers follow id order.
/// </summary>
internal static class LevelLookup
{
    /// <summary>
    /// DXProject.Current is read on each call, unlike GameProjects.GetProject, which pins its
    /// project by id.
    /// </summary>
    public static DXLevel GetLevel01()
    {
        // The level is looked up through the Levels indexer with a ulong key; there is no check
        // here for an absent key, so the indexer's own behavior for one reaches the caller.
        return DXProject.Current.Levels[70490581142232172uL];
    }

    public static DXLevel GetLevel02()
    {
        return DXProject.Current.Levels[126190799872232051uL];
    }

    public static DXLevel GetLevel03()
    {
        return DXProject.Current.Levels[300509602486881931uL];
    }

    public static DXLevel GetLevel04()
    {
        return DXProject.Current.Levels[435139176156829403uL];
    }

    public static DXLevel GetLevel05()
    {
        return DXProject.Current.Levels[526385313469069220uL];
    }

    public static DXLevel GetLevel06()
    {
        return DXProject.Current.Levels[554546783191970793uL];
    }

    public static DXLevel GetLevel07()
    {
        return DXProject.Current.Levels[625360231500491490uL];
    }

    public static DXLevel GetLevel08()
    {
        return DXProject.Current.Levels[697319706873248364uL];
    }

    public static DXLevel GetLevel09()
    {
        return DXProject.Current.Levels[785474103921297678uL];
    }

    public static DXLevel GetLevel10()
    {
        return DXProject.Current.Levels[861334920890057877uL];
    }

    public static DXLevel GetLevel11()
    {
        return DXProject.Current.Levels[886939175672984079uL];
    }

    /// <summary>
    /// Ids that are close in value stay in numeric order here too: 905829984373514738 comes before
    /// 911376308093790117 in the next getter.
    /// </summary>
    public static DXLevel GetLevel12()
    {
        return DXProject.Current.Levels[905829984373514738uL];
    }

    public static DXLevel GetLevel13()
    {
        return DXProject.Current.Levels[911376308093790117uL];
    }

    public static DXLevel GetLevel14()
    {
        return DXProject.Current.Levels[1157068688032428183uL];
    }

    public static DXLevel GetLevel15()
    {
        return DXProject.Current.Levels[1298085979626890486uL];
    }

    public static DXLevel GetLevel16()
    {
        return DXProject.Current.Levels[1403059416531606006uL];
    }

    public static DXLevel GetLevel17()
    {
        return DXProject.Current.Levels[1885021293929859902uL];
    }

    public static DXLevel GetLevel18()
    {
        return DXProject.Current.Levels[1913133997633358509uL];
    }

    public static DXLevel GetLevel19()
    {
        return DXProject.Current.Levels[2001063128726884509uL];
    }

    public static DXLevel GetLevel20()
    {
        return DXProject.Current.Levels[2261742207803117796uL];
    }

    public static DXLevel GetLevel21()
    {
        return DXProject.Current.Levels[2337714866322385760uL];
    }

    /// <summary>
    /// To keep the ids ascending, a new id that falls between two existing ones would need the
    /// later getters renumbered, and callers using those numbers would then get different levels.
    /// </summary>
    public static DXLevel GetLevel22()
    {
        return DXProject.Current.Levels[2571317773149742533uL];
    }

    public static DXLevel GetLevel23()
    {
        return DXProject.Current.Levels[2607359561859603412uL];
    }

    public static DXLevel GetLevel24()
    {
        return DXProject.Current.Levels[2739485873342802066uL];
    }

    public static DXLevel GetLevel25()
    {
        return DXProject.Current.Levels[2841711785561001512uL];
    }

    public static DXLevel GetLevel26()
    {
        return DXProject.Current.Levels[2871784300572076480uL];
    }

    public static DXLevel GetLevel27()
    {
        return DXProject.Current.Levels[2932736724131012237uL];
    }

    public static DXLevel GetLevel28()
    {
        return DXProject.Current.Levels[3066623861029877801uL];
    }

    public static DXLevel GetLevel29()
    {
        return DXProject.Current.Levels[3102256419951294953uL];
    }

    public static DXLevel GetLevel30()
    {
        return DXProject.Current.Levels[3121690160925826877uL];
    }

    public static DXLevel GetLevel31()
    {
        return DXProject.Current.Levels[3162434409339471778uL];
    }

    public static DXLevel GetLevel32()
    {
        return DXProject.Current.Levels[3207426280861188348uL];
    }

    public static DXLevel GetLevel33()
    {
        return DXProject.Current.Levels[3316342262096235688uL];
    }

    /// <summary>
    /// Each getter returns the indexer result directly, with no caching; repeated calls repeat the
    /// lookup.
    /// </summary>
    public static DXLevel GetLevel34()
    {
        return DXProject.Current.Levels[3387771704262109029uL];
    }

    public static DXLevel GetLevel35()
    {
        return DXProject.Current.Levels[3428960207942178342uL];
    }

    public static DXLevel GetLevel36()
    {
        return DXProject.Current.Levels[4144154996730771610uL];
    }

    public static DXLevel GetLevel37()
    {
        return DXProject.Current.Levels[4410238034316476793uL];
    }

    public static DXLevel GetLevel38()
    {
        return DXProject.Current.Levels[4603266010528545529uL];
    }

    public static DXLevel GetLevel39()
    {
        return DXProject.Current.Levels[4643215280679872283uL];
    }

    public static DXLevel GetLevel40()
    {
        return DXProject.Current.Levels[4725097036419324755uL];
    }

    public static DXLevel GetLevel41()
    {
        return DXProject.Current.Levels[4881680728594588159uL];
    }

    public static DXLevel GetLevel42()
    {
        return DXProject.Current.Levels[5053581143106388541uL];
    }

    public static DXLevel GetLevel43()
    {
        return DXProject.Current.Levels[5080656604844706388uL];
    }

    public static DXLevel GetLevel44()
    {
        return DXProject.Current.Levels[6402719138402381961uL];
    }

    public static DXLevel GetLevel45()
    {
        return DXProject.Current.Levels[6489882090899405703uL];
    }

    public static DXLevel GetLevel46()
    {
        return DXProject.Current.Levels[6521649878974255817uL];
    }

    public static DXLevel GetLevel47()
    {
        return DXProject.Current.Levels[6605309787712504474uL];
    }

    public static DXLevel GetLevel48()
    {
        return DXProject.Current.Levels[6670588337721343895uL];
    }

    public static DXLevel GetLevel49()
    {
        return DXProject.Current.Levels[6690757413220380551uL];
    }

    public static DXLevel GetLevel50()
    {
        return DXProject.Current.Levels[6802045634065230857uL];
    }

    public static DXLevel GetLevel51()
    {
        return DXProject.Current.Levels[7286726324641564617uL];
    }

    public static DXLevel GetLevel52()
    {
        return DXProject.Current.Levels[7332131198899621281uL];
    }

    /// <summary>
    /// 7426328162811323789 and the next id, 7427146525578837696, differ only past their fourth
    /// digit, yet they remain in ascending order.
    /// </summary>
    public static DXLevel GetLevel53()
    {
        return DXProject.Current.Levels[7426328162811323789uL];
    }

    public static DXLevel GetLevel54()
    {
        return DXProject.Current.Levels[7427146525578837696uL];
    }

    public static DXLevel GetLevel55()
    {
        return DXProject.Current.Levels[7708981334873309336uL];
    }

    public static DXLevel GetLevel56()
    {
        return DXProject.Current.Levels[7733787477256519601uL];
    }

    public static DXLevel GetLevel57()
    {
        return DXProject.Current.Levels[7893695650092913700uL];
    }

    public static DXLevel GetLevel58()
    {
        return DXProject.Current.Levels[8305693924416223365uL];
    }

    public static DXLevel GetLevel59()
    {
        return DXProject.Current.Levels[8444772837358081556uL];
    }

    /// <summary>
    /// Like 53 and 54, this id and the one before it share their first digits and differ later.
    /// </summary>
    public static DXLevel GetLevel60()
    {
        return DXProject.Current.Levels[8446094016985102083uL];
    }

    public static DXLevel GetLevel61()
    {
        return DXProject.Current.Levels[8609887722079007822uL];
    }

    public static DXLevel GetLevel62()
    {
        return DXProject.Current.Levels[8744591442801572109uL];
    }

    public static DXLevel GetLevel63()
    {
        return DXProject.Current.Levels[8837466375471578450uL];
    }

    public static DXLevel GetLevel64()
    {
        return DXProject.Current.Levels[8918740431766502465uL];
    }

    public static DXLevel GetLevel65()
    {
        return DXProject.Current.Levels[8957909778165539909uL];
    }

    public static DXLevel GetLevel66()
    {
        return DXProject.Current.Levels[9031465280037356279uL];
    }

    public static DXLevel GetLevel67()
    {
        return DXProject.Current.Levels[9149634758746032452uL];
    }

    /// <summary>
    /// 9172058217204057797 is the last id below long.MaxValue (9223372036854775807).
    /// </summary>
    public static DXLevel GetLevel68()
    {
        return DXProject.Current.Levels[9172058217204057797uL];
    }

    /// <summary>
    /// From here on, levels 69 to 72 use ids above long.MaxValue, which only the ulong key type can
    /// hold.
    /// </summary>
    public static DXLevel GetLevel69()
    {
        return DXProject.Current.Levels[9769090367303341832uL];
    }

    public static DXLevel GetLevel70()
    {
        return DXProject.Current.Levels[10671029601078805806uL];
    }

    public static DXLevel GetLevel71()
    {
        return DXProject.Current.Levels[14478065410153111684uL];
    }

    /// <summary>
    /// This is the largest id and the last getter; a larger new id would become GetLevel73 without
    /// disturbing the others.
    /// </summary>
    public static DXLevel GetLevel72()
    {
        return DXProject.Current.Levels[15224120775966564554uL];
    }
}
