/*
 * Disposable hashing context tied to a HashingAlgorithmId, taking input bytes through Update,
 * exposing initial and result values, and copyable through Clone.
 */
using System;

using Rebex.Security.Cryptography;

namespace njybm {
    internal interface IHashContext : IDisposable {
        comav InitialValue { get; }

        HashingAlgorithmId Algorithm { get; }
        qezle Parameters { get; }
        void Update(uvyyl<byte> data);
        comav Result { get; }
        IHashContext Clone();
    }
}
