/*
 * Pairs a bool check over bytes with a method producing bytes, both using a hash id.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface svrsk : IDisposable
    {
        /// <summary>
        /// Its parameters match hllpr's plus the bytes to check.
        /// </summary>
        bool opvgz(bsuja p0, pwooe p1, iqizc<byte> p2, HashingAlgorithmId p3);
        iqizc<byte> hllpr(bsuja p0, pwooe p1, HashingAlgorithmId p2);
    }
}
