/*
 * Holds two byte sequences, the raw client hello and the replay records, both set once by the
 * constructor because the setters are private, and exposes two static predefined sequences taken
 * from qjday.
 */
using System;

namespace garrito
{
	internal class ClientHelloReplayData
	{
		private mzdsf<byte> clientHelloRawData;

		private mzdsf<byte> replayRecordsData;

		public mzdsf<byte> ClientHelloRawData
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

		public mzdsf<byte> ReplayRecordsData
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

		public static mzdsf<byte> FirstPredefinedData => qjday.bwdaw;

		public static mzdsf<byte> SecondPredefinedData => qjday.kgkdd;

		public ClientHelloReplayData(mzdsf<byte> clientHelloRawData, mzdsf<byte> replayRecordsData)
		{
			// Only the client hello is checked, and an ArgumentNullException is thrown when its
			// asrkh flag is set; replayRecordsData is stored without any check.
			if (clientHelloRawData.asrkh)
			{
				throw new ArgumentNullException(eu.fj(65085));
			}
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}
	}
}
