/*
 * Hash lookups: a neymr by cipher suite or by HashingAlgorithmId, a HashingAlgorithm by id, a
 * suite's HashingAlgorithmId, and a bool check on a suite through vjldp.
 */
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using System;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface hdqfn : IDisposable
    {
        neymr mnfgg(StandardCipherSuite cipherSuite);
        neymr doagx(HashingAlgorithmId algId);
        bool vjldp(StandardCipherSuite cipherSuite);
        HashingAlgorithm lclqx(HashingAlgorithmId hashAlgId);
        HashingAlgorithmId judpf(StandardCipherSuite cipherSuite);
    }
}
