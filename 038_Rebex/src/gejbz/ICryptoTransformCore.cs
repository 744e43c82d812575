/*
 * Disposable transform core: key and IV arrive through separate setters, and Transform writes into
 * a caller array and returns an int.
 */
using System;

namespace gejbz
{
    internal interface ICryptoTransformCore : IDisposable
    {
        int InputBlockSize { get; }

        void SetKey(byte[] key);

        void SetIV(byte[] iv);

        int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
    }
}
