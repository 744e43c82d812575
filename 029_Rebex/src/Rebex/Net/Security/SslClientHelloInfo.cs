/*
 * Wraps a client hello's raw bytes together with record data to replay, checked once at
 * construction.
 */
using System;

namespace Rebex.Net.Security
{
	internal class SslClientHelloInfo
	{
		private Buffer<byte> clientHelloRawData_;

		private Buffer<byte> replayRecordsData_;

		public Buffer<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloRawData_;
			}
			private set
			{
				clientHelloRawData_ = value;
			}
		}

		public Buffer<byte> ReplayRecordsData
		{
			get
			{
				return replayRecordsData_;
			}
			private set
			{
				replayRecordsData_ = value;
			}
		}

		/// <summary>
		/// Both static properties cast fixed byte sequences held by SslConnection.SslHelper to
		/// Buffer&lt;byte&gt;.
		/// </summary>
		public static Buffer<byte> SslFirstMessageClientHandshake => (Buffer<byte>)SslConnection.SslHelper.sslVersion2claimedSslv2HandshakeMessage;

		public static Buffer<byte> TlsFirstMessageClientHandshake => (Buffer<byte>)SslConnection.SslHelper.tlsV1HandshakeMessage;

		public SslClientHelloInfo(Buffer<byte> clientHelloRawData, Buffer<byte> replayRecordsData)
		{
			// An empty hello is rejected with ArgumentNullException; replay data is stored without
			// any check and may be empty.
			if (clientHelloRawData.IsEmpty)
			{
				throw new ArgumentNullException(Res.GetString(445));
			}
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}
	}
}
