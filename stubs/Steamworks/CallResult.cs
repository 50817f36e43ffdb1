// Stand-in for Steamworks (CallResult<T>): waits for the result of an asynchronous call; with no service every call fails, so Set reports an I/O failure at once.
namespace Steamworks
{
    public sealed class CallResult<T> where T : struct
    {
        public delegate void APIDispatchDelegate(T param, bool bIOFailure);

        APIDispatchDelegate m_Func;

        public CallResult(APIDispatchDelegate func = null)
        {
            m_Func = func;
        }

        public static CallResult<T> Create(APIDispatchDelegate func = null)
        {
            return new CallResult<T>(func);
        }

        /// <summary>
        /// Waits for the call behind hAPICall. The service is not running, so every handle is invalid and no
        /// result will come: the handler is told at once that the call failed (an empty result, bIOFailure true).
        /// </summary>
        public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func = null)
        {
            if (func != null)
                m_Func = func;

            m_Func?.Invoke(default(T), true);
        }
    }
}
