/*
 * Holds the raw ClientHello bytes and replay-record data kept for early-data resumption, both
 * fixed once the constructor sets them. Two static properties pass through marker blobs held by
 * CachedSession.
 */
using System;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// ClientHello holder (for early-data resumption).
	/// </summary>
	class CachedClientHello
	{
		private SecureBlob<byte> clientHelloRawDataValue;
		private SecureBlob<byte> replayRecordsDataValue;

		public CachedClientHello(SecureBlob<byte> clientHelloRawData, SecureBlob<byte> replayRecordsData)
		{
			// Only the ClientHello is required; replayRecordsData is stored without any check.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException(nameof(clientHelloRawData));

			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public SecureBlob<byte> ClientHelloRawData
		{
			get { return this.clientHelloRawDataValue; }
			// The setter is private, so outside code cannot replace the blob after construction.
			private set { this.clientHelloRawDataValue = value; }
		}

		public SecureBlob<byte> ReplayRecordsData
		{
			get { return this.replayRecordsDataValue; }
			private set { this.replayRecordsDataValue = value; }
		}

		/// <summary>
		/// Returns CachedSession's shared marker rather than a new blob.
		/// </summary>
		public static SecureBlob<byte> AutoReplayRecords { get { return CachedSession.AutoReplayRecordsMarker; } }

		public static SecureBlob<byte> NoReplayRecords { get { return CachedSession.NoReplayRecordsMarker; } }
	}
}
