/*
 * Running hash fed by Update, exposing initial and current iymrh values, its algorithm, a ttvor
 * context, and Clone returning another ITranscriptHash.
 */
using System;
using Rebex.Security.Cryptography;

namespace gnyis;

interface ITranscriptHash : IDisposable
{
    iymrh InitialValue { get; }
    HashingAlgorithmId AlgorithmId { get ; }
    ttvor Context { get; }
    void Update(vesos<byte> data);
    iymrh CurrentValue { get; }
    ITranscriptHash Clone();
}
