/*
 * Keeps the raw ClientHello bytes and the replay record bytes of a TLS 1.3 session, both set only
 * in the constructor and read-only after that, and exposes the GREASE placeholder values from
 * SslConstants.
 */
using System;

namespace Rebex.Net
{
	class TLS13SessionStore
	{
		ArrayView<byte> clientHelloRawData;
		ArrayView<byte> replayRecordsData;

		public TLS13SessionStore(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
		{
			// Only the ClientHello view is required; a null replay records view is accepted and
			// stored as given.
			if (clientHelloRawData.IsNull) throw new ArgumentNullException("clientHelloRawData");

			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public ArrayView<byte> ClientHelloRawData
		{
			get { return this.clientHelloRawData; }
			private set { this.clientHelloRawData = value; }
		}

		public ArrayView<byte> ReplayRecordsData
		{
			get { return this.replayRecordsData; }
			private set { this.replayRecordsData = value; }
		}

		public static ArrayView<byte> GreasePlaceholder
		{
			get { return SslConstants.GreasePlaceholderType; }
		}

		public static ArrayView<byte> GreasePlaceholderKeyShareData
		{
			get { return SslConstants.GreasePlaceholderKeyShareData; }
		}
	}
}
