/*
 * Collects constants shared by the TLS 1.3 code: message and format texts, buffer and record
 * sizes, loop limits, read status codes and two preallocated byte arrays. Format strings with a
 * {0} placeholder are meant to be filled in with string.Format.
 */
using System;

namespace Rebex.Networking.TlsKeyExchanges
{
	internal static class Tls13ChannelConstants
	{        
                public const string DisposedObject = "<Null>";
                public const string TlsProtocolName = "TLS 1.3";

		/// <summary>
		/// The reason is: Cannot access a disposed instance ({0})
		/// </summary>
		internal const string DisposedObjectReasonFormat = "TLS 1.3: Cannot access a disposed instance ({0}).";

                public const string TlsUnexpectedErrror = "TLS 1.3 - Unexpected error.";

                public const string TlsRecordCounterOverflow = "TLS 1.3 Record counter overflow.";

		public const byte AlertSize = 4;
                public const string NetworkConnectionWasClosed = "Receive channel closed (read 0 bytes).";
                public const string InvalidSharedSecretFromX25519KeyExchange = "Invalid shared secret derived from X25519 key exchange.";

		// The reason is: Object is not valid ({0})
		public const string ObjectIsNotValidReasonFormat = "TLS 1.3: Object is not valid ({0}).";
		public const int DefaultConnectionBufferSize = 16384;
		/// <summary>
		/// 16384 + 256 = 16640 bytes.
		/// </summary>
		public const int TlsMaxRecordSize = DefaultConnectionBufferSize + 256;
		/// <summary>
		/// 16384 + 1 = 16385 bytes.
		/// </summary>
		public const int TlsMaxRecordSizeWithoutHeader = DefaultConnectionBufferSize + 1;
		public const int TlsRecordHeaderLength = 5;

		public const byte CertificateRequestContext = 0;

		/// <summary>
		/// The {0:X} placeholder prints the value in uppercase hexadecimal. For example, 26 gives
		/// "The value is not defined (0x1A)."
		/// </summary>
		public const string ValueIsNotDefinedReasonFormat = "The value is not defined (0x{0:X}).";
                public const string InvalidAlertSizeMessage = "Unexpected alert size.";
                public const string InvalidRawExtensionData = "Invalid raw (byte[]) data for extension.";

                /// <summary>
                /// Shares the value -1 with ReadStatusEndOfData and NoIndex, so these constants
                /// cannot be told apart by value alone.
                /// </summary>
                public const int InvalidNumberOfBytesRead = -1;

		public const int TLS10FeatureToBeSet = 5;

		public const int IterationLimit = 100;
		public const int SmallIterationLimit = 50;
		/// <summary>
		/// The read status codes are all distinct. Ok (0) and More (1) are non-negative, while end
		/// of data, closed, failed and unknown are negative.
		/// </summary>
		public const int ReadStatusEndOfData = -1;
		public const int ReadStatusClosed = -2;
		public const int ReadStatusFailed = -3;
		public const int ReadStatusOk = 0;
		public const int ReadStatusMore = 1;
		public const int ReadStatusUnknown = -255;
		public const int NoIndex = -1;

                /// <summary>
                /// A single zero-length array shared by every user, so code needing an empty
                /// context does not allocate a new one.
                /// </summary>
                public static readonly byte[] EmptyCertificateRequestContext = new byte[0];

                public static readonly byte[] ByteArrayMaskInboundOutbound = new byte[32];
		public static readonly UInt64 RekeyInterval = 24000000ul;
	}
}
