/*
 * Pairs two arejt<byte> values, set once by the constructor and read-only afterwards, and exposes
 * two static defaults converted from tbkom fields.
 */
using System;

namespace wngis {
	internal class ClientHelloReplayData
	{
		public ClientHelloReplayData(arejt<byte> clientHelloRawData, arejt<byte> replayRecordsData)
		{
			// Only the client hello is checked, and it is rejected when zzpve is set;
			// replayRecordsData is stored unchecked.
			if (clientHelloRawData.zzpve)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}
		public arejt<byte> ClientHelloRawData { get; private set; }
		public arejt<byte> ReplayRecordsData { get; private set; }
		/// <summary>
		/// Each read converts tbkom.yygri again rather than caching the result.
		/// </summary>
		public static arejt<byte> DefaultFirst { get { return (arejt<byte>)tbkom.yygri; }  }
		public static arejt<byte> DefaultSecond { get { return (arejt<byte>)tbkom.gkpfk; }  }
	}
}
