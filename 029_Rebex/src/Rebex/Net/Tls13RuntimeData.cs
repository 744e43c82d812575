/*
 * Holds the raw ClientHello bytes and any replay record bytes for a TLS 1.3 handshake, and exposes
 * the fixed ServerHello random values that mark negotiation down to TLS 1.2 or 1.1.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Utils;

namespace Rebex.Net
{
	internal class Tls13RuntimeData
	{
		public Tls13RuntimeData (ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
		{
			// An empty ClientHello view is rejected, while an empty replay records view is
			// accepted as it is.
			if (clientHelloRawData.IsEmpty)
				throw new ArgumentNullException("clientHelloRawData");

			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public ArrayView<byte> ClientHelloRawData {get; private set;}

		public ArrayView<byte> ReplayRecordsData {get; private set;}


		public static ArrayView<byte> ServerHelloRandomNegotiatingTls12
		{
			get {return HandshakeConstants.SERVER_HELLO_RANDOM_NEGOTIATING_TLS12;}
		}


		public static ArrayView<byte> ServerHelloRandomNegotiatingTls11
		{
			get {return HandshakeConstants.SERVER_HELLO_RANDOM_NEGOTIATING_TLS11;}
		}
	}
}
