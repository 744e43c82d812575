/*
 * Disposable block transform whose key and IV are set through SetKey and SetIV; TransformBlock
 * writes output at an offset and returns an int.
 */
namespace swhhl {
    using System;

    internal interface ICipherTransform : IDisposable {
        int InputBlockSize { get; }
        void SetIV(byte[] iv);
        void SetKey(byte[] key);
        int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

    }
}
