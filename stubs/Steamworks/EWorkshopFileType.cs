// Stand-in for Steamworks (EWorkshopFileType): the kind of a new workshop item.
namespace Steamworks
{
    public enum EWorkshopFileType
    {
        k_EWorkshopFileTypeCommunity = 0,
    }
}
