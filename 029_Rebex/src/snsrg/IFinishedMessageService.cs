/*
 * Computes and verifies verify data from an eiykf secret, an rcrya transcript hash and a chosen
 * hash algorithm.
 */
namespace snsrg
{
using System;

using Rebex.Security.Cryptography;

internal interface IFinishedMessageService : IDisposable
{
bool Verify(eiykf secret, rcrya transcriptHash, ookce<byte> verifyData, HashingAlgorithmId hashAlgorithm);

ookce<byte> Compute(eiykf secret, rcrya transcriptHash, HashingAlgorithmId hashAlgorithm);
}
}
