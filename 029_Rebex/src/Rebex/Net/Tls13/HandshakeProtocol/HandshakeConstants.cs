using System;
using System.Text;

using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol
{
    /// <summary>
    /// Constants related to handshake protocol.
    /// </summary>
    internal static class HandshakeConstants
    {
        /// <summary>
        /// Text of the error caused by unexpected (not initialized) handshake extension.
        /// </summary>
        public const string INVALID_EXTENSION_ERROR = "Invalid (uninitialized) extension.";

        /// <summary>
        /// Text of the error caused by disaligation of the defragmented message boundaries with the record boundaries.
        /// </summary>
        public const string MESSAGE_NOT_ALIGNED_IN_RECORD_BOUNDARY_ERROR = "Handshake messages MUST NOT span key changes.";

        /// <summary>
        /// Size of the random data in bytes used in handshake protocol messages.
        /// </summary>
        public const int RANDOM_DATA_SIZE_IN_BYTES = 32;

        /// <summary>
        /// Size of the session value section in the record in bytes.
        /// </summary>
        public const int LEGACY_SESSION_VALUE_SIZE_IN_BYTES = 32;

        /// <summary>
        /// Default value of the ServerHello legacy compression property.
        /// </summary>
        public const byte SERVER_HELLO_LEGACY_COMPRESSION_PROPERTY_DEFAULT_VALUE = 0;

        /// <summary>
        /// Default value of the ClientHello legacy compression property.
        /// </summary>
        public const byte CLIENT_HELLO_LEGACY_COMPRESSION_PROPERTY_DEFAULT_VALUE = 0;

        /// <summary>
        /// Length of the ClientHello legacy compression property.
        /// </summary>
        public const byte CLIENT_HELLO_LEGACY_COMPRESSION_PROPERTY_LENGTH = 1;

        /// <summary>
        /// Random value, used in first client hello and hello retry request to tell servers that request
        /// is retry after the hello retry request was sent.
        /// </summary>
        /// <remarks>
        /// This value is obtained by performing SHA-256 hash over the value "HelloRetryRequest".
        /// </remarks>
        public static readonly byte[] HELLO_RETRY_REQUEST_RANDOM_HASH =
            HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA256, Encoding.ASCII.GetBytes(HELLO_RETRY_REQUEST_RANDOM_BEFORE_HASH));

        /// <summary>
        /// Random value, used in first client hello and hello retry request to tell servers that request
        /// is retry after the hello retry request was sent. This is the version before the SHA-256 hash is performed.
        /// </summary>
        public const string HELLO_RETRY_REQUEST_RANDOM_BEFORE_HASH = "HelloRetryRequest";

        /// <summary>
        /// Last 8 bytes of random value set by the server to the tls 1.2 negotiated session.
        /// </summary>
        /// <remarks>
        /// According to RFC 8446 section 4.1.3:
        /// <code>
        /// If negotiating TLS 1.2 or below, TLS 1.3 servers MUST also embed this value in the random value of the
        /// ServerHello. When negotiating TLS 1.2 or below, TLS 1.3 servers SHOULD embed one of the following
        /// values in the last 8 bytes of their ServerHello.Random value:
        ///   -If negotiating TLS 1.2, TLS 1.3 servers MUST set the last eight bytes of their
        ///    ServerHello.Random value to the bytes:
        ///      44 4F 57 4E 47 52 44 01 (fixed)
        ///   -If negotiating TLS 1.1 or below, TLS 1.3 servers MUST and TLS 1.2 servers SHOULD set the last
        ///    eight bytes of their ServerHello.Random value to:
        ///      44 4F 57 4E 47 52 44 00 (fixed)
        /// </code>
        /// </remarks>
        public static readonly byte[] SERVER_HELLO_RANDOM_NEGOTIATING_TLS12 = new byte[] { 0x44, 0x4F, 0x57, 0x4E, 0x47, 0x52, 0x44, 0x01 };

        /// <summary>
        /// Last 8 bytes of random value set by the server to the tls 1.1 or lower negotiated session.
        /// </summary>
        /// <remarks>
        /// According to RFC 8446 section 4.1.3:
        /// <code>
        /// If negotiating TLS 1.2 or below, TLS 1.3 servers MUST also embed this value in the random value of the
        /// ServerHello. When negotiating TLS 1.2 or below, TLS 1.3 servers SHOULD embed one of the following
        /// values in the last 8 bytes of their ServerHello.Random value:
        ///   -If negotiating TLS 1.2, TLS 1.3 servers MUST set the last eight bytes of their
        ///    ServerHello.Random value to the bytes:
        ///      44 4F 57 4E 47 52 44 01 (fixed)
        ///   -If negotiating TLS 1.1 or below, TLS 1.3 servers MUST and TLS 1.2 servers SHOULD set the last
        ///    eight bytes of their ServerHello.Random value to:
        ///      44 4F 57 4E 47 52 44 00 (fixed)
        /// </code>
        /// </remarks>
        public static readonly byte[] SERVER_HELLO_RANDOM_NEGOTIATING_TLS11 = new byte[] { 0x44, 0x4F, 0x57, 0x4E, 0x47, 0x52, 0x44, 0x00 };

        /// <summary>
        /// Prefix of labels for secret expansions defined in tls 1.3.
        /// </summary>
        public const string TLS13_LABEL_PREFIX = "tls13 ";

        /// <summary>
        /// Label <see cref="Label"/> for client early traffic "c e traffic"
        /// </summary>
        public static Label ClientEarlyTrafficLabel => _clientEarlyTrafficLabel;

        /// <summary>
        /// The label is the fixed prefix joined to the bare label text, so this one reads "tls13 c
        /// e traffic". Every label below follows the same pattern. The bare strings are declared
        /// further down as constants, so they are already set when this static field initializer
        /// runs.
        /// </summary>
        [ReadOnlyField] private static Label _clientEarlyTrafficLabel = new Label(TLS13_LABEL_PREFIX + LABEL_CLIENT_EARLY_TRAFFIC_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for client handshake traffic "c hs traffic"
        /// </summary>
        public static Label ClientHandshakeTrafficLabel => _clientHandshakeTrafficLabel;

        /// <summary>
        /// This label is built as "tls13 " + "c hs traffic". It is the counterpart of the server
        /// handshake label below and differs from it only in the leading "c" or "s".
        /// </summary>
        [ReadOnlyField] private static Label _clientHandshakeTrafficLabel = new Label(TLS13_LABEL_PREFIX + LABEL_CLIENT_HANDSHAKE_TRAFFIC_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for server handshake traffic "s hs traffic"
        /// </summary>
        public static Label ServerHandshakeTrafficLabel => _serverHandshakeTrafficLabel;

        /// <summary>
        /// This label is built as "tls13 " + "s hs traffic". Swapping it with the client handshake
        /// label would give each side the other's handshake traffic secret.
        /// </summary>
        [ReadOnlyField] private static Label _serverHandshakeTrafficLabel = new Label(TLS13_LABEL_PREFIX + LABEL_SERVER_HANDSHAKE_TRAFFIC_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for client application traffic "c ap traffic"
        /// </summary>
        public static Label ClientApplicationTrafficLabel => _clientApplicationTrafficLabel;

        /// <summary>
        /// This label is built as "tls13 " + "c ap traffic". It is used for the client side of
        /// application data.
        /// </summary>
        [ReadOnlyField] private static Label _clientApplicationTrafficLabel = new Label(TLS13_LABEL_PREFIX + LABEL_CLIENT_APPLICATION_TRAFFIC_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for server application traffic "s ap traffic"
        /// </summary>
        public static Label ServerApplicationTrafficLabel => _serverApplicationTrafficLabel;

        /// <summary>
        /// This label is built as "tls13 " + "s ap traffic". It is used for the server side of
        /// application data.
        /// </summary>
        [ReadOnlyField] private static Label _serverApplicationTrafficLabel = new Label(TLS13_LABEL_PREFIX + LABEL_SERVER_APPLICATION_TRAFFIC_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for traffic update "traffic upd"
        /// </summary>
        public static Label TrafficUpdateLabel => _trafficUpdateLabel;

        /// <summary>
        /// This label is built as "tls13 " + "traffic upd". The text is "upd" and not "update"; any
        /// change to the bytes would change the derived keys.
        /// </summary>
        [ReadOnlyField] private static Label _trafficUpdateLabel = new Label(TLS13_LABEL_PREFIX + LABEL_TRAFFIC_UPDATE_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for derived "derived"
        /// </summary>
        public static Label DerivedLabel => _derivedLabel;

        /// <summary>
        /// This label is built as "tls13 " + "derived". The label bytes go into the key derivation,
        /// so a change of spelling or spacing gives different secrets.
        /// </summary>
        [ReadOnlyField] private static Label _derivedLabel = new Label(TLS13_LABEL_PREFIX + LABEL_DERIVED_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for key "key"
        /// </summary>
        public static Label KeyLabel => _keyLabel;

        /// <summary>
        /// This label is built as "tls13 " + "key". Its result is 9 bytes long, since the 6-byte
        /// prefix includes the trailing space.
        /// </summary>
        [ReadOnlyField] private static Label _keyLabel = new Label(TLS13_LABEL_PREFIX + LABEL_KEY_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for initial vector "iv"
        /// </summary>
        public static Label IvLabel => _ivLabel;

        /// <summary>
        /// This label is built as "tls13 " + "iv", which gives 8 bytes.
        /// </summary>
        [ReadOnlyField] private static Label _ivLabel = new Label(TLS13_LABEL_PREFIX + LABEL_IV_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for finished "finished"
        /// </summary>
        public static Label FinishedLabel => _finishedLabel;

        /// <summary>
        /// This label is built as "tls13 " + "finished".
        /// </summary>
        [ReadOnlyField] private static Label _finishedLabel = new Label(TLS13_LABEL_PREFIX + LABEL_FINISHED_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for fresh psk resumption "res binder"
        /// </summary>
        public static Label ResBinderLabel => _resBinderLabel;

        /// <summary>
        /// This label is built as "tls13 " + "res binder".
        /// </summary>
        [ReadOnlyField] private static Label _resBinderLabel = new Label(TLS13_LABEL_PREFIX + LABEL_RES_BINDER_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for resumption master key "res master"
        /// </summary>
        public static Label ResMasterLabel => _resMasterLabel;

        /// <summary>
        /// This label is built as "tls13 " + "res master".
        /// </summary>
        [ReadOnlyField] private static Label _resMasterLabel = new Label(TLS13_LABEL_PREFIX + LABEL_RES_MASTER_STRING);

        /// <summary>
        /// Label <see cref="Label"/> for expand psk resumption "resumption"
        /// </summary>
        public static Label ResumptionLabel => _resumptionLabel;

        /// <summary>
        /// This label is built as "tls13 " + "resumption".
        /// </summary>
        [ReadOnlyField] private static Label _resumptionLabel = new Label(TLS13_LABEL_PREFIX + LABEL_EXPAND_PSK_RESUMPTION_STRING);

        /// <summary>
        /// 'client early traffic' in tls 1.3.
        /// </summary>
        public const string LABEL_CLIENT_EARLY_TRAFFIC_STRING = "c e traffic";

        /// <summary>
        /// 'client handshake traffic' in tls 1.3.
        /// </summary>
        public const string LABEL_CLIENT_HANDSHAKE_TRAFFIC_STRING = "c hs traffic";

        /// <summary>
        /// 'server handshake traffic' in tls 1.3.
        /// </summary>
        public const string LABEL_SERVER_HANDSHAKE_TRAFFIC_STRING = "s hs traffic";

        /// <summary>
        /// 'client application traffic' in tls 1.3.
        /// </summary>
        public const string LABEL_CLIENT_APPLICATION_TRAFFIC_STRING = "c ap traffic";

        /// <summary>
        /// 'server application traffic' in tls 1.3.
        /// </summary>
        public const string LABEL_SERVER_APPLICATION_TRAFFIC_STRING = "s ap traffic";

        /// <summary>
        /// 'traffic upd' in tls 1.3.
        /// </summary>
        public const string LABEL_TRAFFIC_UPDATE_STRING = "traffic upd";

        /// <summary>
        /// 'derived' in tls 1.3
        /// </summary>
        public const string LABEL_DERIVED_STRING = "derived";

        /// <summary>
        /// 'key' in tls 1.3
        /// </summary>
        public const string LABEL_KEY_STRING = "key";

        /// <summary>
        /// 'iv' in tls 1.3
        /// </summary>
        public const string LABEL_IV_STRING = "iv";

        /// <summary>
        /// 'finished' in tls 1.3
        /// </summary>
        public const string LABEL_FINISHED_STRING = "finished";

        /// <summary>
        /// 'res binder' in tls 1.3
        /// </summary>
        public const string LABEL_RES_BINDER_STRING = "res binder";

        /// <summary>
        /// 'res master' in tls 1.3
        /// </summary>
        public const string LABEL_RES_MASTER_STRING = "res master";

        /// <summary>
        /// 'resumption' in tls 1.3
        /// </summary>
        public const string LABEL_EXPAND_PSK_RESUMPTION_STRING = "resumption";
    }
}
