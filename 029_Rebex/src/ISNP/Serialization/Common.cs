/*
 * Holds shared pieces of handshake serialization. ServerSecret is a value type that pairs secret
 * bytes with the cipher suite whose size they must match. SerializerException is a base exception
 * type. TlsConstants holds fixed sizes, byte tables, the HelloRetryRequest random and the TLS 1.3
 * key schedule labels, both as strings and as prebuilt HkdfLabel instances.
 */
using System;
using System.Text;
using Rebex.Security.Cryptography;

namespace ISNP.Serialization
{
    /// <summary>
    /// Internal representation of server secret.
    /// </summary>
    internal struct ServerSecret : IEquatable<ServerSecret>
    {
        readonly SecureBytes secret;
        readonly SecretCipherSuite cipherSuite;
        /// <summary>
        /// Set only by the constructor, so default(ServerSecret) reads false here and the
        /// conversion operators refuse it.
        /// </summary>
        readonly bool initialized;

        public ServerSecret(SecureBytes secret, SecretCipherSuite hasSizeInBytes)
        {
            if (secret == null) throw new ArgumentNullException(nameof(secret));
            // The length must match exactly: a suite reporting 48 bytes accepts only a 48-byte
            // secret. A null secret fails one step earlier with ArgumentNullException.
            if (hasSizeInBytes.GetSizeInBytes() != secret.Value.Length) 
                throw new ArgumentException("Size of the secret must be same as the size defined by the secret hash algorithm.");
            this.secret = secret;
            this.cipherSuite = hasSizeInBytes;
            this.initialized = true;
        }

        public bool Initialized => this.initialized;

        /// <summary>
        /// Ensures the structure f correct private state.
        /// </summary>
        public void EnsureInitialized()
        {
            // Reports through Assert.InternalInvalidOperation when the struct did not come from
            // the checking constructor, as with default(ServerSecret).
            if (!this.Initialized) Assert.InternalInvalidOperation<ServerSecret>();
        }

        /// <summary>
        /// Gets raw secret.
        /// </summary>
        public ArrayView<byte> Secret => this.secret.Value;

        /// <summary>
        /// Gets algorithm defining the size of the secret.
        /// </summary>
        public SecretCipherSuite CipherSuite => this.cipherSuite;

        public bool Equals(ServerSecret other)
        {
            // Equality combines the SecureBytes instance's own Equals with the cipher suite
            // comparison.
            return this.secret.Equals(other.secret) && this.cipherSuite.Equals(other.cipherSuite);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is ServerSecret && Equals((ServerSecret) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The usual multiply-by-397-then-XOR mix of the two field hashes; unchecked lets
                // the product wrap instead of throwing in a checked build.
                return (this.secret.GetHashCode() * 397) ^ this.cipherSuite.GetHashCode();
            }
        }

        public override string ToString()
        {
            return $"SuitePtr {this.cipherSuite}, Value: 0x{this.secret}";
        }

        /// <summary>
        /// Both implicit conversions call EnsureInitialized first, so converting a default instance
        /// fails instead of yielding empty data; the Secret property has no such check.
        /// </summary>
        public static implicit operator SecureBytes(ServerSecret serverSecret)
        {
            serverSecret.EnsureInitialized();
            return serverSecret.secret;
        }

        public static implicit operator ArrayView<byte>(ServerSecret serverSecret)
        {
            serverSecret.EnsureInitialized();
            return serverSecret.Secret;
        }
    }

    /// <summary>
    /// Class intended mainly for exception handling related to serialization.
    /// </summary>
    internal class SerializerException : HandshakeException
    {
        private const string DefaultMessage =
            "Specific implementation required.";

        /// <summary>
        /// The base version ignores alertType and always throws InvalidOperationException.
        /// </summary>
        public virtual void ThrowValidated(TlsAlertType alertType)
        {
            throw new InvalidOperationException("This exception does not have internal representation to throw.");
        }
    }

    internal static class TlsConstants
    {
        public const string InvalidExtension = "Invalid (uninitialized) extension.";
        public const string MessageAcrossKeyChange = "Handshake messages MUST NOT span key changes.";

        /// <summary>
        /// Two 8-byte tables that differ only in their last byte.
        /// </summary>
        public static readonly byte[] Tls12ProtocolRandom =
        {
            0x44, 0x4F, 0x57, 0x4E, 0x47, 0x52, 0x44, 0x01
        };

        public static readonly byte[] Tls12OrLowerProtocolRandom =
        {
            0x44, 0x4F, 0x57, 0x4E, 0x47, 0x52, 0x44, 0x00
        };

        /// <summary>
        /// 0x20 is 32 bytes: the size read for the ClientHello random, and also the length of the
        /// SHA-256 digest below.
        /// </summary>
        public const int Tls13RandomSize = 0x20;
        public const int Tls13LegacySessionIdSize = 0x20;

        public const byte SessionIdEmpty = 0x00;
        public const byte CompressionEmpty = 0x00;
        public const byte CompressionNoCompression = 0x01;

        public const string HelloRetryRequestLabel = "HelloRetryRequest";

        /// <summary>
        /// Computed once, at type initialization, as the SHA-256 hash of the ASCII label, which
        /// gives a 32-byte value.
        /// </summary>
        public static readonly byte[] HelloRetryRequestRandom =
            HashHelper.ComputeHash(HashingAlgorithmId.SHA256, Encoding.ASCII.GetBytes(HelloRetryRequestLabel));

        /// <summary>
        /// Labels used in the TLS 1.3 key schedule; the "tls13 " prefix is kept apart from the
        /// individual labels that follow.
        /// </summary>
        public const string HkdfLabelPrefix = "tls13 ";
        public const string ClientEarlyTrafficLabel = "c e traffic";
        public const string ClientHandshakeTrafficLabel = "c hs traffic";
        public const string ServerHandshakeTrafficLabel = "s hs traffic";
        public const string ClientApplicationTrafficLabel = "c ap traffic";
        public const string ServerApplicationTrafficLabel = "s ap traffic";
        public const string TrafficUpdateLabel = "traffic upd";
        public const string DerivedLabel = "derived";
        public const string KeyLabel = "key";
        public const string IvLabel = "iv";
        public const string FinishedLabel = "finished";
        public const string ResumptionBinderLabel = "res binder";
        public const string ResumptionMasterLabel = "res master";
        public const string ResumptionLabel = "resumption";

        /// <summary>
        /// Each label string is wrapped in an HkdfLabel once, and the properties below hand out
        /// these shared instances.
        /// </summary>
        private static readonly HkdfLabel clientEarlyTraffic = new HkdfLabel(ClientEarlyTrafficLabel);
        private static readonly HkdfLabel clientHandshakeTraffic = new HkdfLabel(ClientHandshakeTrafficLabel);
        private static readonly HkdfLabel serverHandshakeTraffic = new HkdfLabel(ServerHandshakeTrafficLabel);
        private static readonly HkdfLabel clientApplicationTraffic = new HkdfLabel(ClientApplicationTrafficLabel);
        private static readonly HkdfLabel serverApplicationTraffic = new HkdfLabel(ServerApplicationTrafficLabel);
        private static readonly HkdfLabel trafficUpdate = new HkdfLabel(TrafficUpdateLabel);
        private static readonly HkdfLabel derived = new HkdfLabel(DerivedLabel);
        private static readonly HkdfLabel key = new HkdfLabel(KeyLabel);
        private static readonly HkdfLabel iv = new HkdfLabel(IvLabel);
        private static readonly HkdfLabel finished = new HkdfLabel(FinishedLabel);
        private static readonly HkdfLabel resumptionBinder = new HkdfLabel(ResumptionBinderLabel);
        private static readonly HkdfLabel resumptionMaster = new HkdfLabel(ResumptionMasterLabel);
        private static readonly HkdfLabel resumption = new HkdfLabel(ResumptionLabel);

        public static HkdfLabel ClientEarlyTraffic => clientEarlyTraffic;
        public static HkdfLabel ClientHandshakeTraffic => clientHandshakeTraffic;
        public static HkdfLabel ServerHandshakeTraffic => serverHandshakeTraffic;
        public static HkdfLabel ClientApplicationTraffic => clientApplicationTraffic;
        public static HkdfLabel ServerApplicationTraffic => serverApplicationTraffic;
        public static HkdfLabel TrafficUpdate => trafficUpdate;
        public static HkdfLabel Derived => derived;
        public static HkdfLabel Key => key;
        public static HkdfLabel Iv => iv;
        public static HkdfLabel Finished => finished;
        public static HkdfLabel ResumptionBinder => resumptionBinder;
        public static HkdfLabel ResumptionMaster => resumptionMaster;
        public static HkdfLabel Resumption => resumption;
    }
}
