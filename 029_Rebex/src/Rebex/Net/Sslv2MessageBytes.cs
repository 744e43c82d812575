/*
 * Pairs the raw bytes of a client hello with an HMAC key, and exposes two fixed keys read from
 * Sslv2ProtocolMessages.
 */
using System;
using Rebex;

namespace Rebex.Net
{
	internal class Sslv2MessageBytes
	{
		public Sslv2MessageBytes(ReadOnlyMemory<byte> clientHelloRawData, ReadOnlyMemory<byte> hmacKey)
		{
			// Only the client hello must be non-empty; an empty HMAC key is accepted.
			if (clientHelloRawData.IsEmpty)
			{
				throw new ArgumentNullException(nameof(clientHelloRawData));
			}

			ClientHelloRawData = clientHelloRawData;
			HmacFinishedMessageKey = hmacKey;
		}

		public ReadOnlyMemory<byte> ClientHelloRawData { get; private set; }

		public ReadOnlyMemory<byte> HmacFinishedMessageKey { get; private set; }

		public static ReadOnlyMemory<byte> SsrvRead
		{
			get => Sslv2ProtocolMessages.HmacSha1Key_SsrvRead;
		}

		public static ReadOnlyMemory<byte> CsrvWrite
		{
			get => Sslv2ProtocolMessages.HmacSha1Key_CsrvWrite;
		}
	}
}
