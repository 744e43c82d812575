/*
 * Two disposable contracts: a generic queue that posts buffers synchronously or asynchronously,
 * receives them with cancellation and snapshots them as an array, and a block transform configured
 * through SetKey and SetIV.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Wrapper;
internal interface IBufferQueue<T> : IDisposable
{
    void Post(T buffer);

    Task PostAsync(T buffer);

    Task<T> ReceiveAsync(System.Threading.CancellationToken cancellationToken);

    T[] ToArray();
}

internal interface IBlockTransform : IDisposable
{
    int InputBlockSize { get; }

    void SetKey(byte[] data);

    void SetIV(byte[] data);

    int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
}
