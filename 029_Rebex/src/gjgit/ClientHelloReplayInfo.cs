/*
 * Pairs the raw bytes of a client hello with replay record bytes, set once in the constructor, and
 * exposes two static default byte values read from wyhqp.
 */
using System;

namespace gjgit
{
	internal class ClientHelloReplayInfo
	{
		private fdcts<byte> clientHelloRawData;

		private fdcts<byte> replayRecordsData;

		public ClientHelloReplayInfo(fdcts<byte> clientHelloRawData, fdcts<byte> replayRecordsData)
		{
			// This condition reduces to clientHelloRawData.qjdkk, so construction throws when that
			// is true; replayRecordsData is not checked.
			if (!clientHelloRawData.qjdkk ? false : true)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public fdcts<byte> ClientHelloRawData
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

		public fdcts<byte> ReplayRecordsData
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

		/// <summary>
		/// Both static defaults read wyhqp on every access and use no instance state.
		/// </summary>
		public static fdcts<byte> FirstDefaultData
		{
			get
			{
				return wyhqp.wflpn;
			}
		}

		public static fdcts<byte> SecondDefaultData
		{
			get
			{
				return wyhqp.lkcmr;
			}
		}
	}
}
