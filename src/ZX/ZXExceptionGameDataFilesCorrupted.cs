/*
 * Exception for game data files that cannot be used; the second constructor wraps the underlying
 * failure with a fixed message.
 */
using System;

namespace ZX
{
    sealed class ZXExceptionGameDataFilesCorrupted : Exception
    {
        public ZXExceptionGameDataFilesCorrupted()
        {
        }

        public ZXExceptionGameDataFilesCorrupted(Exception aInnerException)
            : base("Old files detected", aInnerException)
        {
        }
    }
}
