/*
 * Pairs ClientHello bytes with replay record bytes, both fixed at construction because the setters
 * are private; the static properties cast two shared values from hdoya to the same buffer type.
 */
using System;

namespace lgcpk
{
	internal class ClientHelloReplay
	{
		private qbiyo<byte> clientHelloData;

		private qbiyo<byte> replayRecords;

		public ClientHelloReplay(qbiyo<byte> clientHelloRawData, qbiyo<byte> replayRecordsData)
		{
			// Only the ClientHello buffer is checked; the replay buffer is stored as given.
			if (clientHelloRawData.othxc)
			{
				throw new ArgumentNullException(et.fi(61495));
			}
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public qbiyo<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloData;
			}
			private set
			{
				clientHelloData = value;
			}
		}

		public qbiyo<byte> ReplayRecordsData
		{
			get
			{
				return replayRecords;
			}
			private set
			{
				replayRecords = value;
			}
		}

		public static qbiyo<byte> SharedRawData => (qbiyo<byte>)hdoya.otkjc;

		public static qbiyo<byte> SharedRecordsData => (qbiyo<byte>)hdoya.jsged;
	}
}
