/*
 * Generates key exchange key pairs for TLS 1.3 named groups and checks peer public keys against
 * those groups. GenerateServerPrivatePublicKeys looks up the group's properties and takes one of
 * three paths. Hybrid groups get a classic pair plus a KEM pair, pure KEM groups get a KEM pair,
 * and all other groups get a classic finite-field or elliptic-curve pair. Each result is wrapped
 * together with its group in ServerPrivatePublicKeys. The only state is a disposed flag, which
 * both public methods check before doing any work.
 */
using System;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;
using ConnectionEnd = global::ccwsx.ConnectionEnd;

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// Generates key exchange key pairs for named groups and validates peer public keys.
	/// </summary>
	internal class TlsElementFactory : ITlsElementFactory, IDisposable
    {
        // Intentionally not readonly
		private bool _isDisposed;

        /// <summary>
        /// Creates a new <see cref="TlsElementFactory" /> class.
        /// </summary>
        public TlsElementFactory()
        {
            _isDisposed = false;
        }

        /// <summary>
		/// Generates a key pair for the named group.
        /// </summary>
        /// <param name="connectionEnd">The side of the connection the key pair is generated for.</param>
        /// <param name="namedGroup">The group of the key pair.</param>
        /// <returns>An instance of <see cref="ServerPrivatePublicKeys"/> containing the key pair.</returns>
        public ServerPrivatePublicKeys GenerateServerPrivatePublicKeys(ConnectionEnd connectionEnd, NamedGroup namedGroup)
        {
            ThrowIfDisposed();

            // NamedGroupProperties throws NotSupportedException for a group missing from its
            // table, so an unknown group fails here before any key is generated.
            NamedGroupProperties groupProperties = namedGroup.NamedGroupProperties();

            // Hybrid is tested before KEM, so a hybrid group is built from both halves. If a
            // hybrid group also reported IsKem and that test came first, only the KEM half would
            // be produced.
            if (groupProperties.IsHybrid)
            {
                return new ServerPrivatePublicKeys(GenerateHybridKey(namedGroup, groupProperties, connectionEnd), namedGroup);
            }

            if (groupProperties.IsKem)
            {
                return new ServerPrivatePublicKeys(GenerateKemKeyPair(namedGroup, groupProperties, connectionEnd), namedGroup);
            }

            // Every remaining group takes the classic path, which throws Tls13HandshakeException
            // if the group is neither FFDHE nor a curve.
            return new ServerPrivatePublicKeys(GenerateClassicKeyPair(namedGroup, groupProperties), namedGroup);
        }

        /// <summary>Validates whether <paramref name="peerPublicKey"/> is a valid key for the <paramref name="namedGroup"/>.</summary>
        /// <param name="connectionEnd">The side of the connection.</param>
        /// <param name="namedGroup">The expected named group.</param>
        /// <param name="peerPublicKey">The key to validate.</param>
        /// <returns><see langword="true"/> if the key is valid or the group is not checked; otherwise <see langword="false"/>.</returns>
        /// <exception cref="ObjectDisposedException">This instance is disposed.</exception>
        public bool IsPublicKeyValidForNamedGroup(ConnectionEnd connectionEnd, NamedGroup namedGroup, BufferView<byte> peerPublicKey)
        {
            // The variable is passed by ref to TryConvert, so it has to be definitely assigned
            // first.
            DiffieHellmanParameters parameters = default;

            ThrowIfDisposed();

            switch (namedGroup)
            {
                case NamedGroup.Ffdhe2048:
                case NamedGroup.Ffdhe3072:
                case NamedGroup.Ffdhe4096:
                case NamedGroup.Ffdhe6144:
                case NamedGroup.Ffdhe8192:
                {
                    // A group that cannot be converted to Diffie-Hellman parameters is reported as
                    // an invalid key rather than raising an exception.
                    if (!DiffieHellmanHelpers.TryConvert(namedGroup.DiffieHellmanNamedGroup(), ref parameters))
                    {
                        return false;
                    }

                    return DiffieHellmanHelpers.IsPublicKeyValid(parameters, peerPublicKey);
                }
                // Each hybrid check receives connectionEnd, because a client's key share and a
                // server's key share have different layouts in hybrid exchanges.
                case NamedGroup.Secp256r1MlKem768:
                    return HybridKey.IsValidSecp256r1MlKem768(connectionEnd, peerPublicKey);
                case NamedGroup.X25519MlKem768:
                    return HybridKey.IsValidX25519MlKem768(connectionEnd, peerPublicKey);
                case NamedGroup.Secp384r1MlKem1024:
                    return HybridKey.IsValidSecp384r1MlKem1024(connectionEnd, peerPublicKey);
            }

            // Any group not listed above is accepted without checking, including the plain curves
            // such as X25519 and secp256r1.
            return true;
        }

        /// <summary> Releases all resources used by this <see cref="TlsElementFactory"/>.</summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            Dispose(true);
            // The flag is set only after Dispose(true) returns, and repeated Dispose calls return
            // early.
            _isDisposed = true;
        }

        /// <summary>
        /// Disposes the unmanaged and optionally the managed resources used by the <see cref="TlsElementFactory"/> instance.
        /// </summary>
        /// <param name="disposing"> Whether to dispose underlying resources.</param>
        protected void Dispose(bool disposing)
        {
        }

        /// <summary>Throws if this instance is disposed.</summary>
        protected virtual void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                ThrowHelper.ThrowObjectDisposed(GetType());
            }
        }

        private static KeyExchange GenerateClassicKeyPair(NamedGroup namedGroup, NamedGroupProperties groupProperties)
        {
            // The algorithm id is nullable. On the curve path, algId.Value throws
            // InvalidOperationException if the id is null.
            System.Nullable<AsymmetricKeyAlgorithmId> algId = groupProperties.AlgorithmId;

            AsymmetricKeyAlgorithm privatePublicKeyAlgorithm = new AsymmetricKeyAlgorithm();
            byte[] publicKey;
            DiffieHellmanParameters dhParams = default;

            // FFDHE groups import the fixed group parameters and then export the resulting public
            // value, instead of generating a curve key.
            if (algId == AsymmetricKeyAlgorithmId.DH && groupProperties.IsFfdhe)
            {
                if (!DiffieHellmanHelpers.TryConvert(namedGroup.DiffieHellmanNamedGroup(), ref dhParams))
                {
                    throw new Tls13HandshakeException("Unsupported FFDHE group.");
                }

                privatePublicKeyAlgorithm.ImportKey(dhParams);
                publicKey = privatePublicKeyAlgorithm.ExportRawPublicKey();

                // The exported value can be shorter than the prime, so it is left-padded with
                // zeros to P's length. For example, with a 256-byte P, a 255-byte export becomes
                // 256 bytes with one leading zero.
                int p = dhParams.P.Length;

                if (publicKey.Length < p)
                {
                    publicKey = TlsHelper.PrependWithZerosToLength(publicKey, p);
                }
            }
            else if (groupProperties.IsCurve)
            {
                privatePublicKeyAlgorithm.GenerateKey(algId.Value, (string)groupProperties.Curve);
                publicKey = privatePublicKeyAlgorithm.ExportRawPublicKey();
            }
            else
            {
                throw new Tls13HandshakeException("Unsupported group.");
            }

            // When the algorithm holds only a public key, the key material is stored as the
            // special Null container, so no private key is carried.
            return new KeyExchange(
                privatePublicKeyAlgorithm.Algorithm,
                privatePublicKeyAlgorithm.PublicOnly ? ReadOnlySpecialContainer<AsymmetricKeyAlgorithm>.Null : (ReadOnlySpecialContainer<AsymmetricKeyAlgorithm>)privatePublicKeyAlgorithm,
                (BufferView<byte>)publicKey);
        }

        private static HybridKey GenerateHybridKey(NamedGroup namedGroup, NamedGroupProperties groupProperties, ConnectionEnd connectionEnd)
        {
            // Both halves come from the same properties: the classic half uses the curve, and the
            // KEM half uses the KEM parameters.
            KeyExchange keyExchange = GenerateClassicKeyPair(namedGroup, groupProperties);
            KemKeyExchange kemKeyExchange = GenerateKemKeyPair(namedGroup, groupProperties, connectionEnd);

            BufferView<byte> publicKey;
            switch (namedGroup)
            {
                // The concatenation order depends on the group. X25519MlKem768 puts the KEM key
                // first, so a client share is the 1184-byte ML-KEM-768 key followed by the 32-byte
                // X25519 key. The two NIST-curve hybrids put the classic key first.
                case NamedGroup.X25519MlKem768:
                    publicKey = kemKeyExchange.PublicKey.Concat(keyExchange.PublicKey);
                    break;
                case NamedGroup.Secp256r1MlKem768:
                case NamedGroup.Secp384r1MlKem1024:
                    publicKey = keyExchange.PublicKey.Concat(kemKeyExchange.PublicKey);
                    break;
                default:
                    // This is reached only if a group is marked hybrid but is not one of the three
                    // groups with a known layout.
                    throw new ArgumentOutOfRangeException(nameof(namedGroup), namedGroup, null);
            }

            return new HybridKey(publicKey, keyExchange, kemKeyExchange);
        }

        private static KemKeyExchange GenerateKemKeyPair(NamedGroup namedGroup, NamedGroupProperties groupProperties, ConnectionEnd connectionEnd)
        {
            KemParameters kemParameters = groupProperties.KemParameters;
            // A group without KEM parameters cannot take this path, whether it was called directly
            // or from GenerateHybridKey.
            if (kemParameters == null)
            {
                throw new Tls13HandshakeException("Unsupported group.");
            }

            ReadOnlySpecialContainer<KemProvider> kemProvider = SpecialContainer.CreateNull<KemProvider>();
            // Only the client creates a KEM provider here. On the server the container stays null,
            // so the KEM public key below is empty.
            if (connectionEnd == ConnectionEnd.Client)
            {
                kemProvider = (ReadOnlySpecialContainer<KemProvider>)KemProviderFactory.Create(kemParameters.Algorithm);
            }

            BufferView<byte> publicKey = kemProvider.HasValue ? (BufferView<byte>)kemProvider.ValueOrNull().GetPublicKey() :
                BufferView<byte>.Empty;

            return new KemKeyExchange(
                kemParameters,
                kemProvider,
                publicKey,
                BufferView<byte>.Empty,
                BufferView<byte>.Empty);
        }
	}
}
