/*
 * Declares a disposable contract for creating and checking byte signatures over an input, using
 * given parameters and a chosen hash algorithm.
 */
using System;

namespace vwafo
{
    internal interface ISignatureProvider : IDisposable
    {
        bool VerifySignature(prhmo input, ezgvm parameters, fsntm<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        fsntm<byte> CreateSignature(prhmo input, ezgvm parameters, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
}
