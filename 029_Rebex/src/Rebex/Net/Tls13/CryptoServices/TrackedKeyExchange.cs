using System;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;

namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Holds a key exchange <see cref="KeyMaterial"/> and an optional public key to be sent to the peer.
    /// </summary>
    internal class TrackedKeyExchange : IKeyExchange, IDisposable
    {
        /// <summary>
        /// This object owns the key pair and disposes it in Dispose.
        /// </summary>
        private readonly AsymmetricKeyAlgorithm m_asymmetricKeyAlgorithm;
        private readonly NamedGroup m_group;

        private bool m_disposed;

        /// <summary>
        /// Initializes an object instance holding a <see cref="KeyMaterial"/> and an optional public key to be sent to the peer.
        /// </summary>
        /// <param name="asymmetricKeyAlgorithm">The <see cref="AsymmetricKeyAlgorithm"/> holding the key pair for the exchange's key share. May not be null.</param>
        /// <param name="group">The <see cref="NamedGroup"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="asymmetricKeyAlgorithm"/> is <c>null</c>.</exception>
        public TrackedKeyExchange(AsymmetricKeyAlgorithm asymmetricKeyAlgorithm, NamedGroup group)
        {
            // The null check is needed because Exchange and Dispose both use the algorithm without
            // checking.
            if (asymmetricKeyAlgorithm == null)
                throw new ArgumentNullException(nameof(asymmetricKeyAlgorithm));

            m_asymmetricKeyAlgorithm = asymmetricKeyAlgorithm;
            m_group = group;
            m_disposed = false;
        }

        /// <inheritdoc />
        public AsymmetricKeyAlgorithm AsymmetricKeyAlgorithm
        {
            get
            {
                VerifyDisposed();
                return m_asymmetricKeyAlgorithm;
            }
        }

        /// <inheritdoc />
        public KeyMaterial Exchange(ReadOnlyMemory<byte> peerKeyShare, KeyDerivationParameters derivationParameters, out ReadOnlyMemory<byte>? publicKeyOut)
        {
            VerifyDisposed();

            // Neither branch produces a public key, so callers always get null here.
            publicKeyOut = null;

            // Any algorithm other than DH takes the elliptic-curve path. Only finite-field DH
            // needs the group's prime for padding.
            if (AsymmetricKeyAlgorithm.Algorithm != AsymmetricKeyAlgorithmId.DH)
                return ExchangeClassic(peerKeyShare, derivationParameters);

            return ExchangeFinite(peerKeyShare, derivationParameters);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            if (m_disposed)
                return;

            // After the first Dispose, disposal returns early, so the key pair is disposed only
            // once.
            AsymmetricKeyAlgorithm?.Dispose();

            m_disposed = true;
        }

        private KeyMaterial ExchangeClassic(ReadOnlyMemory<byte> peerKeyShare, KeyDerivationParameters derivationParameters)
        {
            // The deriver is disposed when this block ends. The secret is wrapped in KeyMaterial
            // before that happens.
            using (var keyMaterialDeriver = AsymmetricKeyAlgorithm.GetKeyMaterialDeriver(peerKeyShare.ToArray()))
            {
                var sharedSecret = keyMaterialDeriver.DeriveKeyMaterial(derivationParameters);

                // For X25519 and X448, an all-zero secret is rejected with a fatal
                // illegal_parameter alert instead of being used as key material.
                if ((m_group == NamedGroup.X25519 && MemoryHelper.SequenceEqual((ReadOnlyMemory<byte>)sharedSecret, (ReadOnlyMemory<byte>)SharedConstants.NullArray))
                    || (m_group == NamedGroup.X448
                        && IsAllZero(((ReadOnlyMemory<byte>)sharedSecret).Span)))
                    throw new Tls13HandshakeException("Invalid shared secret derived from X25519 or X448 key exchange.", (Deletable<AlertDescription>)new AlertDescription(AlertLevel.Fatal, TlsAlertDescription.IllegalParameter));

                return new KeyMaterial((ReadOnlyMemory<byte>)sharedSecret);
            }
        }

        private KeyMaterial ExchangeFinite(ReadOnlyMemory<byte> peerKeyShare, KeyDerivationParameters derivationParameters)
        {
            // The group config is looked up only to find the RFC prime; groups without RFC
            // parameters are refused before any secret is derived.
            DiffieHellmanGroupConfig ffDheGroupConfig = NamedGroupConfig.GetConfigData(m_group);
            if (!FfDheGroupParameters.TryGetRfcParameters(ffDheGroupConfig, out var fieldParameters))
                throw new Tls13HandshakeException("Unsupported FFDHE group.");

            // Using a raw derivation method to fill in the required fields.
            var derivedSecret = AsymmetricKeyAlgorithm.DeriveRawKeyMaterial(peerKeyShare.ToArray());

            // RFC 8446 states that shared secrets must be padded with zeros if smaller than the prime P.
            // See 7.4.1 of RFC 8446.
            derivedSecret = MemoryHelper.Pad(derivedSecret, fieldParameters.P.Length);

            // The padded secret is run through HKDF under the HMAC key, and the output is as long
            // as the hash. For example, SHA-256 gives 32 bytes and SHA-384 gives 48, whatever the
            // prime size.
            var hmac = KeyDerivationServices.HmacKeyDerivationFunction((ReadOnlyMemory<byte>)derivationParameters.HmacKey, new HkdfLabel((ReadOnlyMemory<byte>)derivedSecret), (int)derivationParameters.HashAlgorithm.GetOutputSize(), derivationParameters.HashAlgorithm);
            return new KeyMaterial((ReadOnlyMemory<byte>)hmac);

        }

        private static bool IsAllZero(ReadOnlySpan<byte> data)
        {
            foreach (var b in data)
            {
                if (b != 0)
                    return false;
            }

            return true;
        }

        private void VerifyDisposed()
        {
            if (m_disposed)
                ThrowHelper.ThrowObjectDisposed(GetType());
        }
    }
}
