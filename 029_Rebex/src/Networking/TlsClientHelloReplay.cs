/*
 * Holds a view of raw client hello bytes together with a view of replay record bytes, set once by
 * the constructor, and exposes static defaults for both from TlsReplayDefaults.
 */
using System;
using Rebex;

namespace Networking
{
	internal class TlsClientHelloReplay
	{
		private ArrayView<byte> clientHelloRawData;

		private ArrayView<byte> replayRecordsData;

		public TlsClientHelloReplay(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
		{
			// Only the client hello view is checked; the replay records view may be a null view
			// and is stored as given.
			bool isNull = clientHelloRawData.IsNull;
			if (isNull)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public ArrayView<byte> ClientHelloRawData
		{
			get
			{
				return this.clientHelloRawData;
			}
			private set
			{
				this.clientHelloRawData = value;
			}
		}

		public ArrayView<byte> ReplayRecordsData
		{
			get
			{
				return this.replayRecordsData;
			}
			private set
			{
				this.replayRecordsData = value;
			}
		}

		public static ArrayView<byte> DefaultClientHello
		{
			get
			{
				return TlsReplayDefaults.ClientHello;
			}
		}

		public static ArrayView<byte> DefaultReplayRecords
		{
			get
			{
				return TlsReplayDefaults.ReplayRecords;
			}
		}
	}
}
