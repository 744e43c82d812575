/*
 * Holds a TLS client hello's raw bytes together with the bytes of the records to replay, both set
 * once in the constructor and read-only afterwards.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;

namespace Rebex.Net.Tls
{
	internal class AppReplayInfo
	{
		private Bin<byte> _clientHelloRawData;
		private Bin<byte> _replayRecordsData;

		public AppReplayInfo(Bin<byte> clientHelloRawData, Bin<byte> replayRecordsData)
		{
			// Only the client hello is required; the replay records are stored unchecked and may
			// be a null bin.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException(nameof(clientHelloRawData));

			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		public Bin<byte> ClientHelloRawData
		{
			get => _clientHelloRawData;
			private set => _clientHelloRawData = value;
		}

		public Bin<byte> ReplayRecordsData
		{
			get => _replayRecordsData;
			private set => _replayRecordsData = value;
		}

		/// <summary>
		/// Gives the untyped Bin.Null as a Bin&lt;byte&gt;, for passing as the replay records.
		/// </summary>
		public static Bin<byte> NullBin => (Bin<byte>)Bin.Null;

		public static Bin<byte> EmptyBin => (Bin<byte>)Bin.Empty;
	}
}
