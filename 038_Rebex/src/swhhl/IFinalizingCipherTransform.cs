/*
 * Adds TransformFinal, which writes into an output buffer at an offset and returns an int.
 */
namespace swhhl {
    using System;

    internal interface IFinalizingCipherTransform : ICipherTransform, IDisposable {
        int TransformFinal(byte[] outputBuffer, int outputOffset);
    }
}
