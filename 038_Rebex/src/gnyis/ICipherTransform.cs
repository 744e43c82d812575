/*
 * Disposable keyed cipher transform that takes a key and IV and maps input ranges into an output
 * buffer.
 */
using System;

namespace gnyis
{
    internal interface ICipherTransform : IDisposable
    {
        int InputBlockSize { get; }

        void SetKey(byte[] key);

        void SetIV(byte[] iv);

        int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
    }
}
