/*
 * Performs the classical, non-hybrid TLS 1.3 key exchange step that turns a peer public key into
 * an HKDF-Extract pseudorandom key. ExtractPrk picks one of two routes by the wrapped algorithm.
 * Diffie-Hellman takes the FFDHE path, which derives the raw secret itself, pads it and runs
 * HKDF-Extract. Every other algorithm takes a key material deriver that applies the KDF parameters
 * directly. The instance owns the algorithm object, disposes it once, and rejects use after
 * disposal.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;

namespace Rebex.Net.Tls13.Internal
{
    /// <summary>
    /// <see cref="IKeyExchange"/> implementation built upon classical asymmetric cryptography algorithms
    /// working as <see cref="T:Rebex.Security.Cryptography.AsymmetricKeyAlgorithm"/> objects.
    /// </summary>
    [SuppressMessage(
        "StyleCop.CSharp.OrderingRules",
        "SA1202:ElementsMustBeOrderedByAccess",
        Justification = "Private fields shall be first.")]
    internal class AsymmetricKeyAlgorithmBasedKeyExchange : IKeyExchange, IDisposable
    {
        /// <summary>
        /// Disposed by Dispose; the public getter throws after that.
        /// </summary>
        private readonly AsymmetricKeyAlgorithm m_asymmetricKeyAlgorithm;
        /// <summary>
        /// Selects the FFDHE parameters and decides whether the X25519 shared-secret check runs.
        /// </summary>
        private readonly NamedGroup m_namedGroup;
        private bool m_disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsymmetricKeyAlgorithmBasedKeyExchange"/> class.
        /// </summary>
        /// <param name="asymmetricKeyAlgorithm">An instance of <see cref="T:Rebex.Security.Cryptography.AsymmetricKeyAlgorithm"/>
        /// class.</param>
        /// <param name="namedGroup">The named group of the key exchange.</param>
        /// <exception cref="T:System.ArgumentNullException"> <paramref name="asymmetricKeyAlgorithm"/> is <c>null</c>.</exception>
        public AsymmetricKeyAlgorithmBasedKeyExchange(AsymmetricKeyAlgorithm asymmetricKeyAlgorithm, NamedGroup namedGroup)
        {
            if (asymmetricKeyAlgorithm == null)
            {
                throw new ArgumentNullException(nameof(asymmetricKeyAlgorithm));
            }

            m_asymmetricKeyAlgorithm = asymmetricKeyAlgorithm;
            m_namedGroup = namedGroup;
            m_disposed = false;
        }

        /// <summary>
        /// Gets the algorithm object itself.
        /// </summary>
        public AsymmetricKeyAlgorithm AsymmetricKeyAlgorithm
        {
            get
            {
                ThrowIfDisposed();
                return m_asymmetricKeyAlgorithm;
            }
        }

        /// <summary>
        /// Extracts the PRK from the secret agreed with the remote public key.
        /// </summary>
        /// <param name="remotePublicKey">A remotePublicKey.</param>
        /// <param name="kdfParameters">A parameters for HKDF-Extract.</param>
        /// <param name="signature">Always <c>null</c>.</param>
        /// <returns>The extracted PRK.</returns>
        public ExtractPrkResult ExtractPrk(ReadOnlySegment<byte> remotePublicKey, KeyDerivationParameters kdfParameters, out ReadOnlySegment<byte>? signature )
        {
            ThrowIfDisposed();

            signature = null;
            // Any algorithm other than DiffieHellman takes the deriver route.
            if (m_asymmetricKeyAlgorithm.Algorithm != AsymmetricKeyAlgorithmId.DiffieHellman)
            {
                return ExtractPrkUsingKeyMaterialDeriver(remotePublicKey, kdfParameters);
            }

            return ExtractPrkUsingFfdhe(remotePublicKey, kdfParameters);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Repeat calls return immediately, so the algorithm is disposed only once.
            if (m_disposed)
            {
                return;
            }

            m_asymmetricKeyAlgorithm?.Dispose();
            m_disposed = true;
        }

        private ExtractPrkResult ExtractPrkUsingKeyMaterialDeriver(ReadOnlySegment<byte> remotePublicKey, KeyDerivationParameters kdfParameters)
        {
            // The peer key is copied to an array for the deriver. The deriver is disposed when the
            // block ends, after the check below.
            using (KeyMaterialDeriver keyMaterialDeriver = m_asymmetricKeyAlgorithm.GetKeyMaterialDeriver(remotePublicKey.ToArray()))
            {
                // The KDF result is computed before the check, so the check only decides whether
                // that result is returned.
                var signature = keyMaterialDeriver.DeriveKeyMaterial(kdfParameters);

                // For X25519 the raw secret is derived a second time and compared with
                // ConstantValues.ZeroSharedSecret. A match aborts the handshake with a fatal
                // illegal_parameter alert.
                if (m_namedGroup == NamedGroup.X25519
                    && BytesUtil.AreEqual(
                        m_asymmetricKeyAlgorithm.DeriveRawSecret(remotePublicKey.ToArray()),
                        ConstantValues.ZeroSharedSecret))
                {
                    throw new Tls13HandshakeException
                    (
                        "Invalid shared secret derived from X25519 key exchange.",
                        new TlsAlert( AlertLevel.Fatal, AlertDescription.IllegalParameter )
                    );
                }

                return new ExtractPrkResult(signature);
            }
        }

        private ExtractPrkResult ExtractPrkUsingFfdhe( ReadOnlySegment<byte> remotePublicKey, KeyDerivationParameters kdfParameters )
        {
            DiffieHellmanParameters diffieHellmanParameters = default;
            // Maps the named group to its FFDHE group and fetches its parameters; a failed lookup
            // throws Tls13HandshakeException.
            if( !FfdheGroups.TryGetParameters( NamedGroupHelper.ToFfdheGroup( m_namedGroup ),
                ref diffieHellmanParameters ) )
            {
                throw new Tls13HandshakeException( "Unsupported FFDHE group." );
            }

            var bytesPrecomputed =
                m_asymmetricKeyAlgorithm.DeriveRawSecret( remotePublicKey.ToArray() );

            // Left-padding to the length of P keeps the secret at the prime's size even when it
            // starts with zero bytes. For example, with a 256-byte P, a 255-byte raw secret gains
            // one zero byte in front.
            bytesPrecomputed = BytesUtil.PadLeft( bytesPrecomputed, diffieHellmanParameters.P.Length );
            // HKDF-Extract takes the parameters' HMAC key as salt and the padded secret as input
            // key material. The output size comes from the parameters' hash algorithm.
            var signature = KeyDerivation.HkdfExtract( kdfParameters.HmacKey, new InputKeyMaterial( bytesPrecomputed ), HashAlgorithmIdSizes.GetHashSize( kdfParameters.HashAlgorithm ), kdfParameters.HashAlgorithm );
            return new ExtractPrkResult( signature );
        }

        private void ThrowIfDisposed()
        {
            if( m_disposed )
            {
                ExceptionHelper.ThrowObjectDisposed( GetType() );
            }
        }
    }
}
