/*
 * Adapts an asymmetric private key to the handshake secret deriver role by turning the peer's
 * public key into a Secret. Non-Diffie-Hellman keys go through the key's own key material deriver,
 * while finite-field Diffie-Hellman keys compute the raw shared secret, pad it to the group
 * prime's length and run HKDF-Extract over it. The adapter owns the key and disposes it when it is
 * disposed; every call afterwards throws.
 */
using System;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal class KeyMaterialDeriverToHandshakeSecretDeriverAdapter : IHandshakeSecretDeriver, IDisposable
    {
        private readonly AsymmetricKeyAlgorithm _asymmetricKeyAlgorithm;
        private readonly NamedGroup _namedGroup;
        private bool _disposed;

        public KeyMaterialDeriverToHandshakeSecretDeriverAdapter(AsymmetricKeyAlgorithm asymmetricKeyAlgorithm, NamedGroup namedGroup)
        {
            if (asymmetricKeyAlgorithm == null) throw new ArgumentNullException("asymmetricKeyAlgorithm");
            _asymmetricKeyAlgorithm = asymmetricKeyAlgorithm;
            _namedGroup = namedGroup;
            _disposed = false;
        }

        public AsymmetricKeyAlgorithm AsymmetricKeyAlgorithm
        {
            get
            {
                throwIfDisposed();
                return _asymmetricKeyAlgorithm;
            }
        }

        public Secret DeriveSecret(ArrayView<byte> otherPublicKey, KeyDerivationParameters parameters)
        {
            throwIfDisposed();
            // Any algorithm other than DiffieHellman takes the elliptic curve path, so X25519 and
            // the NIST curves share deriveECDHSecret.
            if (AsymmetricKeyAlgorithm.Algorithm != AsymmetricKeyAlgorithmId.DiffieHellman)
            {
                return deriveECDHSecret(otherPublicKey, parameters);
            }
            return deriveDHSecret(otherPublicKey, parameters);
        }

        public void Dispose()
        {
            if (_disposed) return;
            // Runs before _disposed is set, so the property's disposed check still passes here.
            if (AsymmetricKeyAlgorithm != null) AsymmetricKeyAlgorithm.Dispose();
            _disposed = true;
        }

        #region Private methods

        private Secret deriveECDHSecret(ArrayView<byte> otherPublicKey, KeyDerivationParameters parameters)
        {
            // The key material deriver is scoped to this one call and disposed after producing the
            // bytes.
            using(var keyMaterialDeriver = AsymmetricKeyAlgorithm.GetKeyMaterialDeriver(otherPublicKey.AsArray()))
                return new Secret(keyMaterialDeriver.DeriveKeyMaterial(parameters));
        }

        private Secret deriveDHSecret(ArrayView<byte> otherPublicKey, KeyDerivationParameters parameters)
        {
            // The named group selects the FFDHE parameters; only the length of their prime P is
            // used, to size the shared secret.
            var diffieHellmanParameters = DiffieHellmanHelper.GetDiffieHellmanParameters(_namedGroup);
            var sharedSecret = AsymmetricKeyAlgorithm.GetSharedSecret(otherPublicKey.AsArray());
            // TLS 1.3 requires the DH shared secret to have the byte length of the prime, so a
            // secret whose leading bytes would be zero still yields the same HKDF input on both
            // sides.
            sharedSecret = ByteArrayHelper.Pad(sharedSecret, diffieHellmanParameters.P.Length);
            // The HMAC key acts as the HKDF salt, and the output length equals the hash size, for
            // example 32 bytes for SHA-256.
            return new Secret(HkdfFunctionsCore.Extract(
                parameters.HmacKey, 
                new InputKeyingMaterial(sharedSecret),
                (int) parameters.HashAlgorithm.GetHashSizeInBytes(),
                parameters.HashAlgorithm));
        }

        private void throwIfDisposed()
        {
            if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
        }
        #endregion
    }
}
