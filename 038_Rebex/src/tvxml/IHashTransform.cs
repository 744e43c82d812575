/*
 * Disposable incremental hash with Update over byte ranges, GetHash for the result, and Reset.
 */
using System;
namespace tvxml
{
    public interface IHashTransform : IDisposable
    {
        int HashSize { get; }
        void Update(byte[] buffer, int offset, int count);
        byte[] GetHash();
        void Reset();
    }
}
