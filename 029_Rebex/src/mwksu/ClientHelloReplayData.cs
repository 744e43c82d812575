/*
 * Pairs raw ClientHello bytes with replay record bytes, both set once in the constructor, while
 * static properties return defaults held in vrgrl.
 */
namespace mwksu
{
	internal class ClientHelloReplayData
	{
		public ClientHelloReplayData(zrifn<byte> clientHelloRawData, zrifn<byte> replayRecordsData)
		{
			// Only the ClientHello value is checked here, and replayRecordsData is stored as
			// given.
			if (clientHelloRawData.womqj)
			{
				throw new System.ArgumentNullException("clientHelloRawData");
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public zrifn<byte> ClientHelloRawData { get; private set; }

		public zrifn<byte> ReplayRecordsData { get; private set; }

		public static zrifn<byte> DefaultClientHelloData
		{
			get
			{
				return vrgrl.mhomu;
			}
		}

		public static zrifn<byte> DefaultReplayRecordsData
		{
			get
			{
				return vrgrl.mspki;
			}
		}
	}
}
