/*
 * Disposable block cipher transform with a settable key and IV, an input block size, and a method
 * that transforms a range of bytes.
 */
using System;
namespace tvxml
{
    internal interface IBlockCipherTransform : IDisposable
    {
        int InputBlockSize { get; }
        void SetKey(byte[] key);
        void SetIV(byte[] iv);
        int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
    }
}
