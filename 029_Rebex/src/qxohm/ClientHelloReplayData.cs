/*
 * Holds a client hello byte buffer and a replay records byte buffer, both set in the constructor
 * and never reassigned afterward; only the client hello buffer is checked there.
 */
using System;

namespace qxohm
{
	internal class ClientHelloReplayData
	{
		public ClientHelloReplayData(mdess<byte> clientHelloRawData, mdess<byte> replayRecordsData)
		{
			// The client hello buffer is rejected when its hgqer flag is set; the replay records
			// buffer is stored without any check.
			if (clientHelloRawData.hgqer)
			{
				throw new ArgumentNullException(global::fb.fq(612));
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		public mdess<byte> ClientHelloRawData
		{
			get { return this.clientHelloRawData; }
			private set { this.clientHelloRawData = value; }
		}

		public mdess<byte> ReplayRecordsData
		{
			get { return this.replayRecordsData; }
			private set { this.replayRecordsData = value; }
		}

		/// <summary>
		/// Converted from oymks on every read rather than cached.
		/// </summary>
		public static mdess<byte> DefaultDataA
		{
			get
			{
				return (mdess<byte>)oymks.wptni;
			}
		}

		public static mdess<byte> DefaultDataB
		{
			get
			{
				return (mdess<byte>)oymks.bdekk;
			}
		}

		private mdess<byte> clientHelloRawData;
		private mdess<byte> replayRecordsData;
	}
}
