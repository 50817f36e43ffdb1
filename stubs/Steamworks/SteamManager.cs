// Stand-in for Steamworks (SteamManager): whether the service was started; it tries SteamAPI.Init once, which fails.
namespace Steamworks
{
    public static class SteamManager
    {
        static bool? s_Initialized;

        /// <summary>True once SteamAPI.Init has succeeded; the first query makes the one attempt.</summary>
        public static bool Initialized
        {
            get
            {
                if (s_Initialized == null)
                    s_Initialized = SteamAPI.Init();
                return s_Initialized.Value;
            }
        }
    }
}
