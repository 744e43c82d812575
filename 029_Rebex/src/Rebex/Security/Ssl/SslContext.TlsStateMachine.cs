/*
 * Holds raw ClientHello bytes and replay record bytes, both fixed at construction, and exposes two
 * shared records from RecordFactory.
 */
using System;
using Rebex.Net.Common;

namespace Rebex.Security.Ssl
{
	internal class TlsStateMachine
	{
		private ArrayView<byte> clientHelloRawData;
		private ArrayView<byte> replayRecordsData;

		public TlsStateMachine(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
		{
			// An empty ClientHello view fails construction; the replay view goes unchecked and may
			// be empty.
			if (clientHelloRawData.IsEmpty)
				throw new ArgumentNullException(nameof(clientHelloRawData));
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public ArrayView<byte> ClientHelloRawData
		{
			get { return clientHelloRawData; }
			private set { clientHelloRawData = value; }
		}

		public ArrayView<byte> ReplayRecordsData
		{
			get { return replayRecordsData; }
			private set { replayRecordsData = value; }
		}

		/// <summary>
		/// Static: reads RecordFactory, not instance state.
		/// </summary>
		public static ArrayView<byte> ClientFinished
		{
			get { return RecordFactory.ClientFinished; }
		}

		public static ArrayView<byte> ApplicationData
		{
			get { return RecordFactory.ApplicationData; }
		}
	}
}
