/*
 * Pairs a client hello byte buffer with a replay records buffer, which outside code cannot replace
 * after construction because the setters are private, and exposes two static presets read from
 * ewqzj.
 */
using System;

namespace txwed
{
	internal class ClientHelloReplayData
	{
		public ClientHelloReplayData(tgtze<byte> clientHelloRawData, tgtze<byte> replayRecordsData)
		{
			// Only the client hello buffer is checked: a set ucnny flag on it throws, while the
			// replay records buffer is stored unchecked.
			if (clientHelloRawData.ucnny)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			this.clientHelloRawData = clientHelloRawData;
			this.replayRecordsData = replayRecordsData;
		}

		public tgtze<byte> ClientHelloRawData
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

		public tgtze<byte> ReplayRecordsData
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

		public static tgtze<byte> PrimaryPreset
		{
			get
			{
				return ewqzj.weivy;
			}
		}

		public static tgtze<byte> SecondaryPreset
		{
			get
			{
				return ewqzj.ofkmx;
			}
		}

		private tgtze<byte> clientHelloRawData;

		private tgtze<byte> replayRecordsData;
	}
}
