// Stand-in for the DXVision engine: the languages of the game's text. The numbers matter: the code groups languages
// by value (9-12 are the East Asian ones, whose text is drawn smaller); numbers no code names are left unnamed.
namespace DXVision
{
    public enum DXLanguageType
    {
        Default = 0,
        English = 1,
        Russian = 6,
        Chinese = 9,
        ChineseTraditional = 10,
        Japanese = 11,
        Korean = 12,
    }
}
