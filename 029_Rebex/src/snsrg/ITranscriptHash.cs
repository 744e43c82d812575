/*
 * Transcript hash contract: Update appends bytes, CurrentHash and InitialHash expose rcrya values,
 * and Clone returns another ITranscriptHash.
 */
namespace snsrg
{
    using System;

    using Rebex.Security.Cryptography;

    internal interface ITranscriptHash : IDisposable
    {
        rcrya CurrentHash { get; }

        HashingAlgorithmId Algorithm { get; }

        wkobf State { get; }

        void Update(ookce<byte> data);

        rcrya InitialHash { get; }

        ITranscriptHash Clone();
    }
}
