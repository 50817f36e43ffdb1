/*
 * Resolves animated image assets from one project by numeric ID, and the project is looked up
 * again each time Project is read.
 */
#region using
using DXVision;
#endregion

namespace ZX
{
    public static class GIFs
    {
        public static DXProject Project
            => DXProject.FromID(7969835573169938409);

        /// <summary>
        /// Each asset pairs a GIF getter with an ID getter, so the ID can be read without loading
        /// the GIF, while every read of the GIF getter calls GIFFromID again.
        /// </summary>
        public static class Water
        {
            public static DXProjectGIF Rain_A => Project.GIFFromID(IDRain_A);
            public static ulong IDRain_A => 6829176461223241645;
            public static DXProjectGIF Snow_A => Project.GIFFromID(IDSnow_A);
            public static ulong IDSnow_A => 5968577294509836967;
            public static DXProjectGIF Water_A => Project.GIFFromID(IDWater_A);
            public static ulong IDWater_A => 13613498079196640572;
            public static DXProjectGIF Water_Animated_A => Project.GIFFromID(IDWater_Animated_A);
            public static ulong IDWater_Animated_A => 4709386755134828428;
            public static DXProjectGIF Water_B => Project.GIFFromID(IDWater_B);
            public static ulong IDWater_B => 15414439357209468362;
        }
    }
}
