/*
 * Combines a classical key share and an ML-KEM key share into one TLS 1.3 hybrid share for three
 * named groups, and handles the wire layout of each group. CreateKeyPair splits a received share
 * by role and group. A client gets the server's classical key plus an ML-KEM ciphertext and pairs
 * that ciphertext with its own KEM key. A server gets the client's classical and ML-KEM public
 * keys, encapsulates, and builds its reply share. DeriveSharedSecret joins the two secrets in a
 * group-specific order: ML-KEM first for X25519MlKem768, classical first for the two
 * elliptic-curve groups. The hybrid owns both parts and disposes them.
 */
using System;
using NamedGroup = global::xaaom.NamedGroup;
using EndpointRole = global::velmetor.EndpointRole;

namespace Rebex.Net.Tls13.Internal
{
    internal class HybridKeyShare : KeyShare
    {
        /// <summary>
        /// The share lengths follow from the part lengths below. X25519MlKem768: server 1088
        /// ciphertext + 32 key = 1120, client 1184 public key + 32 = 1216. P-256: server 65 + 1088
        /// = 1153, client 65 + 1184 = 1249. P-384: 97 + 1568 = 1665 on both sides, because the
        /// ML-KEM-1024 ciphertext and public key are both 1568 bytes.
        /// </summary>
        private const int X25519MlKem768ServerShareLength = 1120;
        private const int X25519MlKem768ClientShareLength = 1216;
        private const int X25519KeyLength = 32;
        private const int MlKem768CiphertextLength = 1088;
        private const int MlKem768PublicKeyLength = 1184;
        private const int MlKem1024CiphertextLength = 1568;
        private const int MlKem1024PublicKeyLength = 1568;
        private const int SecP256r1MlKem768ServerShareLength = 1153;
        private const int SecP256r1MlKem768ClientShareLength = 1249;
        private const int SecP384r1MlKem1024ServerShareLength = 1665;
        private const int SecP384r1MlKem1024ClientShareLength = 1665;
        public const int SecP256r1PublicKeyLength = 65;
        private const int SecP384r1PublicKeyLength = 97;
        private const string InvalidLengthMessage = "Invalid 'newPublicKey' length.";
        /// <summary>
        /// Both parts are owned by this instance and disposed with it.
        /// </summary>
        private readonly ClassicalKeyShare m_ephemeralKeyPair;
        private readonly MlKemKeyShare m_mlKemKeyPair;

        public HybridKeyShare( ReadOnlySegment<byte> publicKey, ClassicalKeyShare firstKeyPair, MlKemKeyShare secondKeyPair )
            : base( publicKey )
        {
            if( firstKeyPair == null )
            {
                throw new ArgumentNullException( nameof( firstKeyPair ) );
            }

            if( secondKeyPair == null )
            {
                throw new ArgumentNullException( nameof( secondKeyPair ) );
            }

            m_ephemeralKeyPair = firstKeyPair;
            m_mlKemKeyPair = secondKeyPair;
            // Copies the parts' keys into the base KeyShare properties, so HybridKeyExchange can
            // reach the agreement key without unwrapping the classical part.
            KeyAgreementKey = firstKeyPair.KeyAgreementKey;
            KemKey = secondKeyPair.KemKey;
            IsHybrid = true;
            // Ready when the classical part is ready and the ML-KEM part is either ready or
            // already holds a ciphertext. Holding a ciphertext is the client's state after it has
            // read the server share.
            IsReady = firstKeyPair.IsReady && ( secondKeyPair.IsReady || secondKeyPair.Ciphertext.HasContent() );
            IsPostQuantum = true;
        }

        public ClassicalKeyShare ClassicalKeyPair => m_ephemeralKeyPair;

        public MlKemKeyShare MlKemKeyPair => m_mlKemKeyPair;

        /// <summary>
        /// Only the ML-KEM part acts here: it encapsulates to its stored public key and keeps the
        /// ciphertext and secret. The classical part is left untouched.
        /// </summary>
        public override void GeneratePublicKey()
        {
            m_mlKemKeyPair.GeneratePublicKey();
        }

        /// <summary>
        /// Casts the peer to HybridKeyShare, so any other KeyShare type ends in
        /// InvalidCastException. The ML-KEM half is this instance's stored secret, and the
        /// classical half is derived by the peer share's classical part. An unknown group throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override ReadOnlySegment<byte> DeriveSharedSecret( KeyShare theirPublicKeyInfoInfo, NamedGroup namedGroup )
        {
            // X25519MlKem768 puts the ML-KEM secret first and the classical secret second.
            if( namedGroup == NamedGroup.X25519MlKem768 )
            {
                var clientKeyInfo = (HybridKeyShare)theirPublicKeyInfoInfo;
                var bytes = m_mlKemKeyPair.DeriveSharedSecret( theirPublicKeyInfoInfo, namedGroup );
                bytes = bytes.Concat( clientKeyInfo.ClassicalKeyPair.DeriveSharedSecret( theirPublicKeyInfoInfo, namedGroup ) );
                return bytes.Compact();
            }

            // The elliptic-curve groups use the opposite order: classical secret first, then
            // ML-KEM.
            if( namedGroup == NamedGroup.Secp256r1MlKem768 || namedGroup == NamedGroup.Secp384r1MlKem1024 )
            {
                var bytes = ( (HybridKeyShare)theirPublicKeyInfoInfo ).ClassicalKeyPair.DeriveSharedSecret( theirPublicKeyInfoInfo, namedGroup );
                bytes = bytes.Concat( m_mlKemKeyPair.DeriveSharedSecret( theirPublicKeyInfoInfo, namedGroup ) );
                return bytes.Compact();
            }

            throw new ArgumentOutOfRangeException( nameof( namedGroup ), namedGroup, null );
        }

        /// <summary>
        /// Dispatches by group. Each helper checks both role and exact length, and throws
        /// Tls13SemanticException on any mismatch.
        /// </summary>
        public override KeyShare CreateKeyPair( ReadOnlySegment<byte> newPublicKey, NamedGroup namedGroup, EndpointRole role )
        {
            switch( namedGroup )
            {
                case NamedGroup.X25519MlKem768:
                    return CreateX25519MlKem768( newPublicKey, namedGroup, role );
                case NamedGroup.Secp256r1MlKem768:
                    return CreateSecP256r1MlKem768( newPublicKey, namedGroup, role );
                case NamedGroup.Secp384r1MlKem1024:
                    return CreateSecP384r1MlKem1024( newPublicKey, namedGroup, role );
                default:
                    throw new ArgumentOutOfRangeException( nameof( namedGroup ), namedGroup, null );
            }
        }

        /// <summary>
        /// A client receives the server's share and a server receives the client's, so each role is
        /// checked against the other side's length; any other role gives false. Example: a server
        /// given 1216 bytes passes, and a server given 1120 bytes fails.
        /// </summary>
        public static bool IsValidX25519MlKem768Length( EndpointRole role, ReadOnlySegment<byte> keyShare )
            => ( role == EndpointRole.Client && keyShare.Length == X25519MlKem768ServerShareLength ) || ( role == EndpointRole.Server && keyShare.Length == X25519MlKem768ClientShareLength );

        public static bool IsValidSecP256r1MlKem768Length( EndpointRole role, ReadOnlySegment<byte> keyShare )
            => ( role == EndpointRole.Client && keyShare.Length == SecP256r1MlKem768ServerShareLength ) || ( role == EndpointRole.Server && keyShare.Length == SecP256r1MlKem768ClientShareLength );

        public static bool IsValidSecP384r1MlKem1024Length( EndpointRole role, ReadOnlySegment<byte> keyShare )
            => ( role == EndpointRole.Client && keyShare.Length == SecP384r1MlKem1024ServerShareLength ) || ( role == EndpointRole.Server && keyShare.Length == SecP384r1MlKem1024ClientShareLength );

        /// <summary>
        /// Disposes both parts, including ones passed in by the caller through the constructor.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                m_ephemeralKeyPair.Dispose();
                m_mlKemKeyPair.Dispose();
            }
        }

        /// <summary>
        /// P-384 layout: the first 97 bytes are the classical public key and the rest is ML-KEM
        /// data.
        /// </summary>
        private KeyShare CreateSecP384r1MlKem1024( ReadOnlySegment<byte> newPublicKey, NamedGroup namedGroup, EndpointRole role )
        {
            if( role == EndpointRole.Client && newPublicKey.Length == SecP384r1MlKem1024ServerShareLength )
            {
                // The client keeps its own KEM key and pairs it with the server's ciphertext, so
                // HybridKeyExchange can decapsulate later. The received bytes become the new
                // share's public key unchanged.
                var ciphertext = newPublicKey.Slice( SecP384r1PublicKeyLength );
                var mlKemKeyPair = MlKemKeyShare.Create( m_mlKemKeyPair.AlgorithmInfo.GetValue(),
                    m_mlKemKeyPair.KemKey,
                    null,
                    ciphertext );
                var keyPair = (ClassicalKeyShare)m_ephemeralKeyPair.CreateKeyPair( newPublicKey.Slice( 0, SecP384r1PublicKeyLength ), namedGroup,
                    role );
                return new HybridKeyShare( newPublicKey, keyPair, mlKemKeyPair );
            }

            if( role == EndpointRole.Server && newPublicKey.Length == SecP384r1MlKem1024ClientShareLength )
            {
                // The server builds an ML-KEM share from the client's public key and encapsulates
                // at once, so the shared secret and ciphertext exist before it replies.
                var mlKemPublicKey = newPublicKey.Slice( SecP384r1PublicKeyLength );
                var mlKemKeyPair = (MlKemKeyShare)m_mlKemKeyPair.CreateKeyPair( mlKemPublicKey, namedGroup, role );
                mlKemKeyPair.GeneratePublicKey();
                var classicalKeyPair = (ClassicalKeyShare)m_ephemeralKeyPair.CreateKeyPair( newPublicKey.Slice( 0, SecP384r1PublicKeyLength ), namedGroup,
                    role );
                // The reply keeps the classical-then-ML-KEM order, which matches how the client
                // slices it.
                return new HybridKeyShare( classicalKeyPair.PublicKey.Concat( mlKemKeyPair.PublicKey ), classicalKeyPair, mlKemKeyPair );
            }

            // Reached for a wrong length, or for a role other than Client or Server.
            throw new Tls13SemanticException( InvalidLengthMessage );
        }

        /// <summary>
        /// Same flow as the P-384 case, with the 65-byte P-256 key at the front.
        /// </summary>
        private KeyShare CreateSecP256r1MlKem768( ReadOnlySegment<byte> newPublicKey, NamedGroup namedGroup, EndpointRole role )
        {
            if( role == EndpointRole.Client && newPublicKey.Length == SecP256r1MlKem768ServerShareLength )
            {
                var ciphertext = newPublicKey.Slice( SecP256r1PublicKeyLength );
                var mlKemKeyPair = MlKemKeyShare.Create( m_mlKemKeyPair.AlgorithmInfo.GetValue(),
                    m_mlKemKeyPair.KemKey,
                    null,
                    ciphertext );
                var keyPair = (ClassicalKeyShare)m_ephemeralKeyPair.CreateKeyPair( newPublicKey.Slice( 0, SecP256r1PublicKeyLength ), namedGroup,
                    role );
                return new HybridKeyShare( newPublicKey, keyPair, mlKemKeyPair );
            }

            if( role == EndpointRole.Server && newPublicKey.Length == SecP256r1MlKem768ClientShareLength )
            {
                var mlKemPublicKey = newPublicKey.Slice( SecP256r1PublicKeyLength );
                var mlKemKeyPair = (MlKemKeyShare)m_mlKemKeyPair.CreateKeyPair( mlKemPublicKey, namedGroup, role );
                mlKemKeyPair.GeneratePublicKey();
                var classicalKeyPair = (ClassicalKeyShare)m_ephemeralKeyPair.CreateKeyPair( newPublicKey.Slice( 0, SecP256r1PublicKeyLength ), namedGroup,
                    role );
                return new HybridKeyShare( classicalKeyPair.PublicKey.Concat( mlKemKeyPair.PublicKey ), classicalKeyPair, mlKemKeyPair );
            }

            throw new Tls13SemanticException( InvalidLengthMessage );
        }

        /// <summary>
        /// X25519MlKem768 reverses the layout: ML-KEM data comes first and the 32-byte X25519 key
        /// last. The slices therefore start at 0 and split at 1088 bytes for the server share or
        /// 1184 bytes for the client share.
        /// </summary>
        private KeyShare CreateX25519MlKem768( ReadOnlySegment<byte> newPublicKey, NamedGroup namedGroup,
            EndpointRole role )
        {
            if( role == EndpointRole.Client && newPublicKey.Length == X25519MlKem768ServerShareLength )
            {
                var ciphertext = newPublicKey.Slice( 0, MlKem768CiphertextLength );
                var mlKemKeyPair = MlKemKeyShare.Create( m_mlKemKeyPair.AlgorithmInfo.GetValue(),
                    m_mlKemKeyPair.KemKey,
                    null,
                    ciphertext );
                var keyPair = (ClassicalKeyShare)m_ephemeralKeyPair.CreateKeyPair( newPublicKey.Slice( MlKem768CiphertextLength ), namedGroup,
                    role );
                return new HybridKeyShare( newPublicKey, keyPair, mlKemKeyPair );
            }

            if( role == EndpointRole.Server && newPublicKey.Length == X25519MlKem768ClientShareLength )
            {
                var mlKemPublicKey = newPublicKey.Slice( 0, MlKem768PublicKeyLength );
                var mlKemKeyPair = (MlKemKeyShare)m_mlKemKeyPair.CreateKeyPair( mlKemPublicKey, namedGroup, role );
                mlKemKeyPair.GeneratePublicKey();
                var classicalKeyPair = (ClassicalKeyShare)m_ephemeralKeyPair.CreateKeyPair( newPublicKey.Slice( MlKem768PublicKeyLength ), namedGroup,
                    role );
                // The ML-KEM part goes first here, mirroring the order in which it was read.
                return new HybridKeyShare( mlKemKeyPair.PublicKey.Concat( classicalKeyPair.PublicKey ), classicalKeyPair, mlKemKeyPair );
            }

            throw new Tls13SemanticException( InvalidLengthMessage );
        }
    }
}
