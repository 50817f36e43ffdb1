/*
 * Declares a rewindable reader that fills caller buffers from a named source.
 */
using System;
using Game.Persistence;

namespace Transforms.Streams
{
    internal interface IStreamReader
    {
        void Rewind();
        String Source { get; }
        Int32 ReadBlock(byte[] buffer, int offset);
        int ReadAll(byte[] buffer);
    }
}
