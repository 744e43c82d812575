using System;

namespace Rebex.Net
{
	/// <summary>
	/// Holds the raw bytes of a Client Hello message and of the records that follow it.
	/// </summary>
	internal class SchannelReplayCache
	{
		// Raw bytes of the Client Hello message
		private ArrayView<byte> m_ClientHelloRawData;

		// Raw bytes of the records that follow the Client Hello
		private ArrayView<byte> m_ReplayRecordsData;

		public SchannelReplayCache(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)// throws ArgumentNullException
		{
			// Only the Client Hello is checked; a null replay-records segment is accepted and
			// stored as it is.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException("clientHelloRawData");

			// Both setters are private, so the two segments are fixed once the constructor
			// returns.
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Raw bytes of the Client Hello.
		/// </summary>
		public ArrayView<byte> ClientHelloRawData
		{
			get { return this.m_ClientHelloRawData; }
			private set { this.m_ClientHelloRawData = value; }
		}

		/// <summary>
		/// Raw bytes of the records that follow the Client Hello.
		/// </summary>
		public ArrayView<byte> ReplayRecordsData
		{
			get { return this.m_ReplayRecordsData; }
			private set { this.m_ReplayRecordsData = value; }
		}

		/// <summary>
		/// Raw bytes of the TLS V2 VELRANEX message record.
		/// </summary>
		public static ArrayView<byte> SchannelTlsV2VelranexMessageRecord
		{
			// The record comes from TlsConstants through an explicit conversion to
			// ArrayView<byte>, on each read.
			get { return (ArrayView<byte>)TlsConstants.TlsV2VelranexMessageRecord; }
		}

		/// <summary>
		/// Raw bytes of the TLS10 VELRANEX message record.
		/// </summary>
		public static ArrayView<byte> SchannelTls10VelranexMessageRecord
		{
			// Same as the TLS V2 record, but converted from TlsConstants.Tls10VelranexMessageRecord.
			get { return (ArrayView<byte>)TlsConstants.Tls10VelranexMessageRecord; }
		}

	}
}
