/*
 * Collects shared constants for the TLS 1.3 layer: message templates with {0} placeholders, wire
 * sizes of records and handshake headers, limits and a shared empty byte array.
 */
namespace jalledor
{
    using System;

    internal static class Tls13Constants
    {
        public const string NullText = "<Null>";
        public const string ProtocolName = "TLS 1.3";

        /// <summary>
        /// A handshake message header is one type byte plus a three-byte length.
        /// </summary>
        public const byte HandshakeHeaderLength = 4;

        public const string ReceiveChannelClosedMessage = "Receive channel closed (read 0 bytes).";
        public const string InvalidObjectMessage = "TLS 1.3: Object is not valid ({0}).";

        public const byte ZeroByte = 0;
        /// <summary>
        /// {0:X} formats the value in uppercase hexadecimal after the literal 0x prefix.
        /// </summary>
        public const string UndefinedValueMessage = "The value is not defined (0x{0:X}).";
        public const string UnexpectedAlertSizeMessage = "Unexpected alert size.";
        public const string InvalidExtensionDataMessage = "Invalid raw (byte[]) data for extension.";

        public const int NotFound = -1;

        public const int SmallCount = 5;
        public const int LargeCount = 100;
        public const int MediumCount = 50;

        /// <summary>
        /// Array.Empty returns one cached instance, so handing this out allocates nothing.
        /// </summary>
        public static readonly byte[] EmptyBytes = Array.Empty<byte>();
        public static readonly ulong RecordCountLimit = 24000000;
        internal const string DisposedInstanceMessage = "TLS 1.3: Cannot access a disposed instance ({0}).";
        public const string UnexpectedErrorMessage = "TLS 1.3 - Unexpected error.";
        public const string RecordCounterOverflowMessage = "TLS 1.3 Record counter overflow.";
        /// <summary>
        /// 2^14 bytes is the most plaintext one record may carry. Ciphertext may exceed it by at
        /// most 256 (16384 + 256 = 16640), and the inner plaintext adds one content-type byte.
        /// </summary>
        public const int MaxPlaintextLength = 16384;
        public const int MaxCiphertextLength = 16640;
        public const int MaxInnerPlaintextLength = 16384 + 1;
        /// <summary>
        /// One content-type byte, plus two version bytes, plus a two-byte length.
        /// </summary>
        public const int RecordHeaderLength = 5;
    }
}
