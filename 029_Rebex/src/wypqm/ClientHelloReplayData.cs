/*
 * Pairs the raw bytes of a ClientHello with the bytes of records to replay, and exposes two static
 * byte presets cast from ilgeq fields.
 */
using System;
namespace wypqm
{
	internal class ClientHelloReplayData
	{
		private jdwnk<byte> clientHelloRawDataValue;

		private jdwnk<byte> replayRecordsDataValue;

		public ClientHelloReplayData(jdwnk<byte> clientHelloRawData, jdwnk<byte> replayRecordsData)
		{
			// The constructor throws ArgumentNullException when the client hello's gjigj is true,
			// while replayRecordsData is stored as given without a check.
			bool flag = clientHelloRawData.gjigj;
			if (flag)
			{
				throw new ArgumentNullException(eu.fj(60468));
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public jdwnk<byte> ClientHelloRawData
		{
			get
			{
				return this.clientHelloRawDataValue;
			}
			// Setters are private, and within this class only the constructor assigns them.
			private set
			{
				this.clientHelloRawDataValue = value;
			}
		}

		public jdwnk<byte> ReplayRecordsData
		{
			get
			{
				return this.replayRecordsDataValue;
			}
			private set
			{
				this.replayRecordsDataValue = value;
			}
		}

		public static jdwnk<byte> PrimaryPreset
		{
			get
			{
				return (jdwnk<byte>)ilgeq.dyewo;
			}
		}

		public static jdwnk<byte> SecondaryPreset
		{
			get
			{
				return (jdwnk<byte>)ilgeq.icgtg;
			}
		}
	}
}
