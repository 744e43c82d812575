/*
 * Same shape as svrsk: a bool check and a byte producer keyed by bsuja, pwooe and a hash id.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface vdgul : IDisposable
    {
        bool myjmw(bsuja p0, pwooe p1, iqizc<byte> p2, HashingAlgorithmId p3);
        iqizc<byte> clzpl(bsuja p0, pwooe p1, HashingAlgorithmId p2);
    }
}
