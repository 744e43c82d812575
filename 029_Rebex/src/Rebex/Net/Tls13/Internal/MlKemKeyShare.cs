/*
 * Holds one ML-KEM side of a key exchange: the algorithm info, an optional KEM key, and the public
 * key, ciphertext and shared secret bytes. A server share is made from the peer public key through
 * CreateKeyPair and then filled by GeneratePublicKey, which encapsulates to that key. A client
 * share is made through Create with its own KEM key and the received ciphertext, which
 * HybridKeyExchange later decapsulates. DeriveSharedSecret only hands back whatever secret was
 * stored.
 */
using System;
using NamedGroup = global::xaaom.NamedGroup;
using EndpointRole = global::velmetor.EndpointRole;

namespace Rebex.Net.Tls13.Internal
{
    internal class MlKemKeyShare : KeyShare
    {
        [HideFromDebugger]
        private Optional<MlKemAlgorithmInfo> m_mlKemAlgorithmInfo;

        [HideFromDebugger]
        private ReadOnlySegment<byte> m_ciphertext;

        [HideFromDebugger]
        private ReadOnlySegment<byte> m_sharedSecret;

        public MlKemKeyShare( MlKemAlgorithmInfo mlKemAlgorithmInfo, Optional<MlKemKey> kemKey, ReadOnlySegment<byte> publicKey, ReadOnlySegment<byte> ciphertext, ReadOnlySegment<byte> sharedSecret )
            : base( ciphertext.IsEmpty ? publicKey : ciphertext )
        {
            if( mlKemAlgorithmInfo == null )
            {
                throw new ArgumentNullException( nameof( mlKemAlgorithmInfo ) );
            }

            m_mlKemAlgorithmInfo = mlKemAlgorithmInfo;
            m_ciphertext = ciphertext;
            m_sharedSecret = sharedSecret;
            KemKey = kemKey;
            IsPostQuantum = true;
        }

        public Optional<MlKemAlgorithmInfo> AlgorithmInfo => m_mlKemAlgorithmInfo;

        public ReadOnlySegment<byte> Ciphertext => m_ciphertext;

        public ReadOnlySegment<byte> SharedSecret => m_sharedSecret;

        /// <summary>
        /// Returns the stored shared secret and ignores both arguments.
        /// </summary>
        public override ReadOnlySegment<byte> DeriveSharedSecret( KeyShare peerKeyShare, NamedGroup namedGroup )
        {
            return m_sharedSecret;
        }

        public override KeyShare CreateKeyPair( ReadOnlySegment<byte> newPublicKey, NamedGroup namedGroup, EndpointRole role )
        {
            if( newPublicKey.IsEmpty )
            {
                throw new ArgumentException( "Invalid newPublicKey", nameof( newPublicKey ) );
            }

            // The result has no KEM key, ciphertext or secret. GeneratePublicKey must run on it
            // before DeriveSharedSecret returns anything but an empty segment.
            return Create( m_mlKemAlgorithmInfo.GetValue(), Optional<MlKemKey>.None, newPublicKey, null, null );
        }

        public override void GeneratePublicKey()
        {
            // The temporary key built from PublicKey is disposed after encapsulation. Only the
            // ciphertext and secret are kept, and PublicKey itself is not reassigned.
            using( MlKemKey kemKey = MlKemFactory.FromPublicKey( m_mlKemAlgorithmInfo.GetValue().ParameterSet, PublicKey.ToArray() ) )
            {
                kemKey.Encapsulate( out var generatedCiphertext, out var sharedSecret );
                m_ciphertext = generatedCiphertext;
                m_sharedSecret = sharedSecret;
            }
        }

        public static MlKemKeyShare Create( MlKemAlgorithmInfo algorithmInfo, Optional<MlKemKey> kemKey, ReadOnlySegment<byte>? publicKey = null,
            ReadOnlySegment<byte>? ciphertext = null,
            ReadOnlySegment<byte>? sharedSecret = null )
        {
            if( algorithmInfo == null )
            {
                throw new ArgumentNullException( nameof( algorithmInfo ) );
            }

            var info = algorithmInfo;
            var key = kemKey;
            // Missing byte arguments become empty segments, so an absent ciphertext makes the
            // constructor fall back to the public key.
            var publicKeyBytes = publicKey ?? ReadOnlySegment<byte>.Empty;
            var ciphertextBytes = ciphertext ?? ReadOnlySegment<byte>.Empty;
            var sharedSecretBytes = sharedSecret ?? ReadOnlySegment<byte>.Empty;
            return new MlKemKeyShare( info, key, publicKeyBytes, ciphertextBytes, sharedSecretBytes );
        }

        protected override void Dispose( bool disposing )
        {
            // The ciphertext and secret are wiped only when SecuritySettings.WipeSecrets is on;
            // the base disposal runs either way.
            if( disposing && SecuritySettings.WipeSecrets )
            {
                SecureMemory.Wipe( m_ciphertext );
                SecureMemory.Wipe( m_sharedSecret );
            }

            base.Dispose( disposing );
        }
    }
}
