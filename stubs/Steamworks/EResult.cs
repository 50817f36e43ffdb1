// Stand-in for Steamworks (EResult): result codes of the service's calls (the values the code tests).
namespace Steamworks
{
    public enum EResult
    {
        k_EResultOK = 1,
        k_EResultFileNotFound = 9,
        k_EResultInsufficientPrivilege = 15,
        k_EResultTimeout = 16,
        k_EResultNotLoggedOn = 21,
    }
}
