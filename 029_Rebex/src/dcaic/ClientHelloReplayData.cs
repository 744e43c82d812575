/*
 * Holds two djcwl<byte> buffers that are set once in the constructor, because both setters are
 * private; the first buffer is checked there, and the second is stored as given.
 */
using System;

namespace dcaic
{
	internal class ClientHelloReplayData
	{
		private djcwl<byte> clientHelloRawData;

		private djcwl<byte> replayRecordsData;

		public djcwl<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloRawData;
			}
			private set
			{
				clientHelloRawData = value;
			}
		}

		public djcwl<byte> ReplayRecordsData
		{
			get
			{
				return replayRecordsData;
			}
			private set
			{
				replayRecordsData = value;
			}
		}

		public static djcwl<byte> DefaultBuffer => (djcwl<byte>)nyhgu.qocev;

		public static djcwl<byte> AlternateBuffer => (djcwl<byte>)nyhgu.pskfu;

		public ClientHelloReplayData(djcwl<byte> clientHelloRawData, djcwl<byte> replayRecordsData)
		{
			// The constructor throws ArgumentNullException when the pczvw flag is set on the first
			// buffer.
			if (clientHelloRawData.pczvw)
			{
				throw new ArgumentNullException(ex.fm(42786));
			}
			ClientHelloRawData = clientHelloRawData;
			// No check runs on this argument.
			ReplayRecordsData = replayRecordsData;
		}
	}
}
