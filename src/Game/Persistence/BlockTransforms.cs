/*
 * Declares a plain offset-and-length buffer slice and two block contracts: a disposable, clonable
 * per-byte transform with a fixed block size, and a codec mapping input blocks to output blocks.
 */
using System;

namespace Game.Persistence
{
    internal struct BufferSegment
    {
        public int Offset;
        public int Length;
    }

    internal interface IBlockTransform : IDisposable
    {
        Int32 BlockSize { get; }
        void ReadByte(int index, out byte value);
        void UpdateByte(int index, ref byte value);
        void Reset();
        IBlockTransform Clone();
    }

    internal interface IBlockCodec
    {
        Int32 InputLength { get; }
        Int32 OutputLength { get; }
        Int32 ProcessBlock(byte[] input, Int32 inputOffset, Int32 length, byte[] output, Int32 outputOffset);
    }
}
