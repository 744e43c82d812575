/*
 * Shared constants for the TLS 1.3 code: error message formats, record size limits, the key-update
 * record threshold, ticket limits, and integer sentinel codes that operations return in place of a
 * count or identifier.
 */
using System;

namespace Rebex.Net.Tls13
{
    internal static class Tls13CommonConstants
    {

        public const string NULL_OBJECT_REPRESENTATION = "<Null>";
        public const string TLS13_PROTOCOL_NAME = "TLS 1.3";

        internal const string TLS13_INSTANCE_DISPOSED_ERROR = "TLS 1.3: Cannot access a disposed instance ({0}).";
        public const string TLS13_GENERAL_ERROR = "TLS 1.3 - Unexpected error.";
        public const string TLS13_RECORD_OVERFLOW_ERROR = "TLS 1.3 Record counter overflow.";

        public const byte UNCOMPRESSED_POINT_REPRESENTATION_DEFAULT_LEGACY_FORM = (byte)0x04;

        public const string RECEIVE_CHANNEL_CLOSED_ERROR = "Receive channel closed (read 0 bytes).";
        public const string TLS13_INVALID_OBJECT = "TLS 1.3: Object is not valid ({0}).";

        /// <summary>
        /// 2 &lt;&lt; 13 shifts 2 left by 13 bits, giving 16384 bytes.
        /// </summary>
        public const int MAX_TLS_PLAIN_TEXT_RECORD_SIZE_IN_BYTES = 2 << 13; //16384 B
        /// <summary>
        /// This refers to a constant declared below, which a const may do; 16385 + 255 gives 16640
        /// bytes.
        /// </summary>
        public const int MAX_TLS_CIPHER_TEXT_RECORD_SIZE_IN_BYTES = MAX_TLS_INNER_PLAIN_TEXT_RECORD_SIZE_IN_BYTES + 255; //16640 B 
        /// <summary>
        /// The plaintext limit plus one byte, so 16385.
        /// </summary>
        public const int MAX_TLS_INNER_PLAIN_TEXT_RECORD_SIZE_IN_BYTES = MAX_TLS_PLAIN_TEXT_RECORD_SIZE_IN_BYTES + 1;
        public const int RECORD_HEADER_SIZE_IN_BYTES = 5;
        public const byte RECORD_INNER_PLAIN_TEXT_PADDING_VALUE = 0;

        public const string VALUE_NOT_DEFINED_ERROR_FORMAT = "The value is not defined (0x{0:X}).";

        public const string UNEXPECTED_ALERT_SIZE = "Unexpected alert size.";

        public const string INVALID_EXTENSION_RAW_DATA_ERROR = "Invalid raw (byte[]) data for extension.";

        /// <summary>
        /// Value meaning no connection id has been assigned yet; TlsConnectionInfo starts with it.
        /// </summary>
        public const int UNDEFINED_TLS_CONNECTION_ID = -1;

        /// <summary>
        /// This is static readonly rather than const because Math.Pow is not a constant expression;
        /// 24 * 10^6 gives 24,000,000.
        /// </summary>
        public static readonly ulong MAX_RECORDS_ALLOWED_BEFORE_KEY_UPDATE = 24 * (ulong)Math.Pow(10d, 6);
        /// <summary>
        /// A shared zero-length array; having no elements, it cannot carry writes from one user to
        /// another.
        /// </summary>
        public static readonly byte[] EMPTY_ARRAY = new byte[0];
        public const int AEAD_ADDITIONAL_DATA_SIZE = 5;

        public const int SERVER_DEFAULT_MAX_ALLOWED_PSK_SESSION_TICKETS = 100;
        public const int SERVER_DEFAULT_MAX_PSK_SESSION_TICKET_TOLERANCE = 50;

        /// <summary>
        /// NONE_INT_RESULT, NONE_REQUEST_ID and UNDEFINED_TLS_CONNECTION_ID all equal -1, so the
        /// constant's name, not its value, tells which meaning is intended.
        /// </summary>
        public const int NONE_INT_RESULT = -1;
        public const int RESTART_OPERATION_RESULT = -2;
        public const int DOWNGRADE_TLS_OPERATION_RESULT = -3;
        public const int ZERO_INT_RESULT = 0;
        public const int SURROGATE_INT_RESULT = 1;
        public const int SURROGATE_APP_DATA_RESULT = -255;
        public const int NONE_REQUEST_ID = -1;
    }
}
