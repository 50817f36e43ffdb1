/*
 * Declares a named byte-stream processor that is initialized for encoding or decoding with
 * transform parameters before use. It offers whole-array calls that return new arrays and range
 * calls that work on offsets and lengths in caller buffers and return an Int32. Size queries help
 * size those buffers, and Clear resets it.
 */
using System;
using Game.Persistence;

namespace Transforms.Streams
{
    internal interface IStreamProcessor
    {
        String Identifier { get; }
        void Initialize(Boolean forEncoding, ITransformParameters parameters);
        Int32 GetLength();
        Int32 GetOutputSize(Int32 length);
        Int32 GetUpdateOutputSize(Int32 length);
        byte[] Encode(byte[] data);
        byte[] ExtractRange(byte[] data, int offset, int length);
        Int32 Compare(byte[] first, byte[] second, Int32 length);
        Int32 CopyBlock(byte[] input, Int32 inputOffset, Int32 length, byte[] output, Int32 outputOffset);
        byte[] GetResult();
        byte[] Decode(byte[] data);
        byte[] ReadRange(byte[] data, int offset, int length);
        Int32 WriteAt(byte[] output, int offset);
        Int32 Combine(byte[] first, byte[] second, int length);
        Int32 TransformRange(Byte[] input, Int32 inputOffset, Int32 length, Byte[] output, Int32 outputOffset);
        void Clear();
    }
}
