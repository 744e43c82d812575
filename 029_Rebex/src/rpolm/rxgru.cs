/*
 * Maps cipher suites or hash ids to hxpcf, the type ribgb consumes, and to Rebex hashing types.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface rxgru : IDisposable
    {
        hxpcf jhxrg(StandardCipherSuite p0);
        /// <summary>
        /// Takes a HashingAlgorithmId where jhxrg takes a suite; frepb gives a suite's id.
        /// </summary>
        hxpcf enpzn(HashingAlgorithmId p0);
        bool sgddu(StandardCipherSuite p0);
        HashingAlgorithm coket(HashingAlgorithmId p0);
        HashingAlgorithmId frepb(StandardCipherSuite p0);
    }
}
