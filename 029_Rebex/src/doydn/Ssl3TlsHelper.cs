namespace doydn
{
	/// <summary>
	/// A supporting class for SSL3/TLS communication.
	/// </summary>
	internal class Ssl3TlsHelper
	{
		private qrphn<byte> clientHelloRaw;
		private qrphn<byte> replayRecords;

		/// <summary>
		/// Creates a new SSL3/TLS helper.
		/// </summary>
		public Ssl3TlsHelper(qrphn<byte> clientHelloRawData, qrphn<byte> replayRecordsData)
		{
			// Only the client greeting is checked; the replay records may be empty, since a replay
			// capture exists only after a HelloRequest replay.
			if (clientHelloRawData.nfvht)
			{
				throw new System.ArgumentNullException(global::eu.fj(0xe359));
			}

			// Both buffers are stored as passed, so later changes to the caller's buffers show
			// through these properties.
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// The raw data of ClientHello message as sent or received to/from remote host.
		/// </summary>
		public qrphn<byte> ClientHelloRawData { get => clientHelloRaw; private set => clientHelloRaw = value; }

		/// <summary>
		/// A sent or received SSL3/TLS records captured during a HelloRequest replay.
		/// </summary>
		public qrphn<byte> ReplayRecordsData { get => replayRecords; private set => replayRecords = value; }

		/// <summary>
		/// Empty RC4 MAC key used in SSL3 renegociation and HelloRequest replay.
		/// </summary>
		public static qrphn<byte> EmptyRc4MacKey => nvgjd.tbzuu;

		/// <summary>
		/// Empty AES MAC key used in TLS renegociation and HelloRequest replay.
		/// </summary>
		public static qrphn<byte> EmptyAesMacKey => nvgjd.fbzhz;
	}
}
