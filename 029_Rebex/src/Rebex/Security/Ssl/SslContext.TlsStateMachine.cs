using System;
using Rebex.Net.Common;

namespace Rebex.Security.Ssl
{
	/// <summary>
	/// Holds the captured opening handshake and any buffered records to replay.
	/// </summary>
	internal class TlsStateMachine
	{
		private BufferSegment<byte> clientHelloRawData;
		private BufferSegment<byte> replayRecordsData;

		public TlsStateMachine(BufferSegment<byte> clientHelloRawData, BufferSegment<byte> replayRecordsData)
		{
			// An empty handshake is rejected because the captured opening message is required; the
			// replay records may be empty.
			if (clientHelloRawData.IsEmpty)
				throw new ArgumentNullException(nameof(clientHelloRawData));
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public BufferSegment<byte> ClientHelloRawData
		{
			get { return clientHelloRawData; }
			private set { clientHelloRawData = value; }
		}

		public BufferSegment<byte> ReplayRecordsData
		{
			get { return replayRecordsData; }
			private set { replayRecordsData = value; }
		}

		/// <summary>
		/// Shared ready-made payloads come from RecordFactory, so every caller receives the same
		/// segment.
		/// </summary>
		public static BufferSegment<byte> ClientFinished
		{
			get { return RecordFactory.ClientFinished; }
		}

		public static BufferSegment<byte> ApplicationData
		{
			get { return RecordFactory.ApplicationData; }
		}
	}
}
