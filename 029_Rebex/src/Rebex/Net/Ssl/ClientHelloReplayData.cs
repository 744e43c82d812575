/*
 * Holds a captured ClientHello's raw bytes together with the record bytes to replay after it, and
 * exposes two dummy TLS records cast from TlsDummyRecords data.
 */
using System;

namespace Rebex.Net.Ssl {
	internal class ClientHelloReplayData {
		public static ImmutableArray<byte> DummyChangeCipherSpecRecord => (ImmutableArray<byte>)TlsDummyRecords.DummyChangeCipherSpecRecordData;

		public static ImmutableArray<byte> DummyRequestApplicationDataRecord => (ImmutableArray<byte>)TlsDummyRecords.DummyRequestApplicationDataRecordData;

		private ImmutableArray<byte> _clientHelloRawData;

		public ImmutableArray<byte> ClientHelloRawData {
			get { return _clientHelloRawData; }
			// Only the constructor calls these private setters, so both values stay fixed once the
			// object exists.
			private set { _clientHelloRawData = value; }
		}

		private ImmutableArray<byte> _replayRecordsData;

		public ImmutableArray<byte> ReplayRecordsData {
			get { return _replayRecordsData; }
			private set { _replayRecordsData = value; }
		}

		public ClientHelloReplayData(ImmutableArray<byte> clientHelloRawData, ImmutableArray<byte> replayRecordsData) {
			// Only the ClientHello data must be non-default; a default replayRecordsData is
			// accepted and stored unchanged.
			if (clientHelloRawData.IsDefault)
				throw new ArgumentNullException(nameof(clientHelloRawData));
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}
	}
}
