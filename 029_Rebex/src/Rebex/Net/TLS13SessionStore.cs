using System;

namespace Rebex.Net
{
	/// <summary>
	/// Keeps the raw opening handshake message and optional early records so a session can be
	/// resumed; the handshake message is required, the records may be absent.
	/// </summary>
	class TLS13SessionStore
	{
		BufferSegment<byte> clientHelloRawData;
		BufferSegment<byte> replayRecordsData;

		public TLS13SessionStore(BufferSegment<byte> clientHelloRawData, BufferSegment<byte> replayRecordsData)
		{
			// Only the handshake message is checked; a null records segment is stored as is.
			if (clientHelloRawData.IsNull) throw new ArgumentNullException("clientHelloRawData");

			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public BufferSegment<byte> ClientHelloRawData
		{
			get { return this.clientHelloRawData; }
			private set { this.clientHelloRawData = value; }
		}

		public BufferSegment<byte> ReplayRecordsData
		{
			get { return this.replayRecordsData; }
			private set { this.replayRecordsData = value; }
		}

		/// <summary>
		/// Shared by all instances, for padding handshakes against ossification.
		/// </summary>
		public static BufferSegment<byte> GreasePlaceholder
		{
			get { return SslConstants.GreasePlaceholderType; }
		}

		public static BufferSegment<byte> GreasePlaceholderKeyShareData
		{
			get { return SslConstants.GreasePlaceholderKeyShareData; }
		}
	}
}
