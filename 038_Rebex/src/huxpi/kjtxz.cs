/*
 * Disposable transform contract with an InputBlockSize, two calls that take an array, and rbyvm,
 * which writes from input to output and returns an int.
 */
using System;

namespace huxpi
{
    internal interface kjtxz : IDisposable
    {
        int InputBlockSize { get; }
        void gkxoz(byte[] buffer);
        void xcvoy(byte[] data);
        int rbyvm(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
    }
}
