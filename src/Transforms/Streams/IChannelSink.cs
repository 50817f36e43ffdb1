/*
 * Declares a named block sink: configure it with SetMode, check readiness, write blocks from input
 * to output buffers, then call Finish.
 */
using System;
using Game.Persistence;

namespace Transforms.Streams
{
    internal interface IChannelSink
    {
        String Name { get; }
        void SetMode(Boolean enabled, ITransformParameters parameters);
        Int32 GetStatus();
        Boolean IsReady { get; }
        Int32 WriteBlock(Byte[] input, Int32 inputOffset, Byte[] output, Int32 outputOffset);
        void Finish();
    }
}
