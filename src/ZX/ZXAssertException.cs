/*
 * Defines an exception type that carries no message or data of its own.
 */
using System;

namespace ZX
{
    internal sealed class ZXAssertException : Exception
    {
        public ZXAssertException()
        {
        }
    }
}
