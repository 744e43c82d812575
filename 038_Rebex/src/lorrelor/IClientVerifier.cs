/*
 * Disposable contract whose Verify takes five nknxq<byte> arguments and returns an int.
 */
using System;

namespace lorrelor
{
    internal interface IClientVerifier : IDisposable
    {
        int Verify(nknxq<byte> first, nknxq<byte> second, nknxq<byte> third, nknxq<byte> fourth, nknxq<byte> fifth);
    }
}
