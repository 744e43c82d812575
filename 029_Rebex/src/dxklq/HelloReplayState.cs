/*
 * Pairs a client hello's raw bytes with the bytes of records to replay. Both are fixed by the
 * constructor, and only this class can change them.
 */
namespace dxklq {
	using System;

	internal class HelloReplayState {
		private nhqyc<byte> clientHello;
		private nhqyc<byte> replayRecords;

		public HelloReplayState(nhqyc<byte> clientHelloRawData, nhqyc<byte> replayRecordsData) {
			// Only the client hello is checked: a value with nclle set raises
			// ArgumentNullException, while replay records are stored unchecked.
			if (clientHelloRawData.nclle) throw new ArgumentNullException("clientHelloRawData");
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Raw data of the client hello.
		/// </summary>
		public nhqyc<byte> ClientHelloRawData {
			get { return clientHello; }
			private set { clientHello = value; }
		}

		/// <summary>
		/// Raw data of the records to replay.
		/// </summary>
		public nhqyc<byte> ReplayRecordsData {
			get { return replayRecords; }
			private set { replayRecords = value; }
		}

		/// <summary>
		/// Each read casts the jvskt field again rather than caching the result.
		/// </summary>
		public static nhqyc<byte> PrimaryDefault { get { return (nhqyc<byte>)jvskt.jkqal; } }
		public static nhqyc<byte> SecondaryDefault { get { return (nhqyc<byte>)jvskt.ddcmg; } }
	}
}
