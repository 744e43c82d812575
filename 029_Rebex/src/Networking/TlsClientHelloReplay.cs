using System;

namespace Networking
{
	/// <summary>
	/// Pairs a captured client greeting with the records replayed after it; the greeting is
	/// required, the replay records are not checked and may be a null segment.
	/// </summary>
	internal class TlsClientHelloReplay
	{
		private BufferSegment<byte> clientHelloRawData;

		private BufferSegment<byte> replayRecordsData;

		public TlsClientHelloReplay(BufferSegment<byte> clientHelloRawData, BufferSegment<byte> replayRecordsData)
		{
			// IsNull is tested rather than comparing with null, since BufferSegment carries its
			// own null state.
			bool isNull = clientHelloRawData.IsNull;
			if (isNull)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public BufferSegment<byte> ClientHelloRawData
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

		public BufferSegment<byte> ReplayRecordsData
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

		/// <summary>
		/// Static defaults are shared by every instance and come from TlsReplayDefaults.
		/// </summary>
		public static BufferSegment<byte> DefaultClientHello
		{
			get
			{
				return TlsReplayDefaults.ClientHello;
			}
		}

		public static BufferSegment<byte> DefaultReplayRecords
		{
			get
			{
				return TlsReplayDefaults.ReplayRecords;
			}
		}
	}
}
