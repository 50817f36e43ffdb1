// Stand-in for Steamworks (GameOverlayActivated_t): the notice that the overlay opened or closed; with no service it never comes.
namespace Steamworks
{
    public struct GameOverlayActivated_t
    {
    }
}
