/*
 * Holds two byte buffers, raw ClientHello data and replay records data, fixed at construction
 * since both setters are private; static properties expose default buffers from yjjjd.
 */
using System;

namespace hkcvd
{
	internal class ClientHelloReplayData
	{
		public ClientHelloReplayData(enuki<byte> clientHelloRawData, enuki<byte> replayRecordsData)
		{
			// Only clientHelloRawData is checked and rejected when zkful is set; replayRecordsData
			// is stored without any check.
			if (clientHelloRawData.zkful)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public enuki<byte> ClientHelloRawData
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

		public enuki<byte> ReplayRecordsData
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

		public static enuki<byte> DefaultClientHelloRawData
		{
			get
			{
				return yjjjd.aarxi;
			}
		}

		public static enuki<byte> DefaultReplayRecordsData
		{
			get
			{
				return yjjjd.gelrd;
			}
		}

		private enuki<byte> clientHelloRawData;

		private enuki<byte> replayRecordsData;
	}
}
