/*
 * Resolves a fixed DXVision project by its numeric ID and exposes seven GIF entries of that
 * project, each as a resolved DXProjectGIF and as its raw ulong ID. Each GIF getter resolves the
 * project again through GetProject and then looks the GIF up in it, so no project object is held
 * between calls.
 */
#region

using DXVision;

#endregion

public static class ProjectLocator
{
    #region Public Methods and Operators

    /// <summary>
    /// This class keeps no reference to the result, so every call goes back to DXProject.FromID.
    /// </summary>
    public static DXProject GetProject()
    {
        return DXProject.FromID(7969835573169938409uL);
    }

    #endregion

    /// <summary>
    /// Each slot has a getter pair, and the ID getter returns the same constant that its GIF getter
    /// passes to GIFFromID, so the two must be changed together.
    /// </summary>
    public static class GifSlots
    {
        #region Public Methods and Operators

        public static DXProjectGIF GetGifSlot1()
        {
            return GetProject().GIFFromID(6829176461223241645uL);
        }

        public static ulong GetGifSlot1Id()
        {
            return 6829176461223241645uL;
        }

        public static DXProjectGIF GetGifSlot2()
        {
            return GetProject().GIFFromID(2175340129196898540uL);
        }

        public static ulong GetGifSlot2Id()
        {
            return 2175340129196898540uL;
        }

        public static DXProjectGIF GetGifSlot3()
        {
            return GetProject().GIFFromID(5968577294509836967uL);
        }

        public static ulong GetGifSlot3Id()
        {
            return 5968577294509836967uL;
        }

        public static DXProjectGIF GetGifSlot4()
        {
            return GetProject().GIFFromID(7549190405159123142uL);
        }

        public static ulong GetGifSlot4Id()
        {
            return 7549190405159123142uL;
        }

        public static DXProjectGIF GetGifSlot5()
        {
            return GetProject().GIFFromID(13613498079196640572uL);
        }

        public static ulong GetGifSlot5Id()
        {
            return 13613498079196640572uL;
        }

        public static DXProjectGIF GetGifSlot6()
        {
            return GetProject().GIFFromID(4709386755134828428uL);
        }

        public static ulong GetGifSlot6Id()
        {
            return 4709386755134828428uL;
        }

        public static DXProjectGIF GetGifSlot7()
        {
            return GetProject().GIFFromID(15414439357209468362uL);
        }

        public static ulong GetGifSlot7Id()
        {
            return 15414439357209468362uL;
        }

        #endregion
    }
}
