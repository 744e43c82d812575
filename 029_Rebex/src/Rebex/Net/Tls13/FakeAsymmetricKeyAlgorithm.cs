using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Fake instance of Asymmetric key used in ECDH or other primitives that are not actually cached.
    /// </summary>
    internal class FakeAsymmetricKeyAlgorithm : AsymmetricKeyAlgorithmWrapper
    {
        private readonly AsymmetricKeyAlgorithmId algorithmId;
        public FakeAsymmetricKeyAlgorithm(AsymmetricKeyAlgorithmId id, Optional<AsymmetricKeyAlgorithm> fallback, Storage<byte> derKey) : base(derKey)
        {
            algorithmId = id;
            Fallback = fallback;
        }

        public AsymmetricKeyAlgorithmId AlgorithmId => algorithmId;
        /// <summary>
        /// Returns a new wrapper over the new key while keeping the same id and fallback; the
        /// current instance is not changed.
        /// </summary>
        public override AsymmetricKeyAlgorithmWrapper WithPublicKey(Storage<byte> newPublicKey, KeyParameters parameters, PublicKeyMode isPublic)
        {
            // Only an empty key is rejected; its content is not validated.
            if (newPublicKey.IsEmpty) // i.e., is empty
            {
                throw new ArgumentException("Invalid newPublicKey", nameof(newPublicKey));
            }
            // we do not care about parameters and isPublic
            return new FakeAsymmetricKeyAlgorithm(algorithmId, Fallback, newPublicKey);
        }
    }
}
