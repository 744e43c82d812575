/*
 * Disposable transform that takes its key and IV through setters and returns an int from each
 * TransformBlock call.
 */
using System;
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface ICipherTransform : IDisposable
{
    int InputBlockSize { get; }
    void SetKey(byte[] key);
    void SetIV(byte[] iv);
    int TransformBlock(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
}
