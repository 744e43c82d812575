/*
 * Creates and verifies signatures over an iymrh hash with an avcgg key and a chosen hashing
 * algorithm.
 */
using System;

using Rebex.Security.Cryptography;

namespace gnyis;

interface ISignatureProvider : IDisposable
{
	bool VerifySignature(avcgg key, iymrh hash, vesos<byte> signature, HashingAlgorithmId algorithm);
	vesos<byte> CreateSignature(avcgg key, iymrh hash, HashingAlgorithmId algorithm);
}
