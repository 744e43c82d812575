/*
 * A single disposable operation that maps bsuja, bytes and a hash id to zzjgk.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface mfjne : IDisposable
    {
        zzjgk whdkj(bsuja p0, iqizc<byte> p1, HashingAlgorithmId p2);
    }
}
