namespace ysbfw
{
	/// <summary>
	/// Stores data of a TLS 1.3 session to be saved to the TLS cache or unstored from the cache.
	/// </summary>
	class Tls13SessionData
	{
		/// <summary>
		/// Gets or sets the that has been received in the ClientHello message in its raw data.
		/// </summary>
		public puetq<byte> ClientHelloRawData { get; private set; }

		/// <summary>
		/// Gets or sets the data of received TLS 1.3 records in the first flight.
		/// The first flight consists of the records that have been received before we have send a (ChangeCipherSpec followed by EncryptedExtensions and subsequent data).
		/// The first flight data is TLS records data without any record parsing or encryption, just raw data as they have been sent.
		/// </summary>
		public puetq<byte> ReplayRecordsData { get; private set; }

		/// <summary>
		/// Initializes the storage for a TLS 1.3 session with required data.
		/// </summary>
		/// <param name="clientHelloRawData">The message received in the ClientHello message in its raw data.</param>
		/// <param name="replayRecordsData">The data of received TLS 1.3 records in the first flight. The first flight consists of the records that have been received before we have send a (ChangeCipherSpec followed by EncryptedExtensions and subsequent data). The first flight data is TLS records data without any record parsing or encryption, just raw data as they have been sent.</param>
		public Tls13SessionData(puetq<byte> clientHelloRawData, puetq<byte> replayRecordsData)
		{
			// Only the greeting is checked here; a replay-records value that fails the same check
			// is stored as given, so readers of ReplayRecordsData must allow for it.
			if (clientHelloRawData.ystrz)
			{
				// The reported parameter name differs from the constructor's parameter, so callers
				// matching on ParamName see "clientHelloRawMessage".
				throw new System.ArgumentNullException("clientHelloRawMessage");
			}
			ClientHelloRawData = clientHelloRawData;

			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Dummy Client Hello value that matches any Client Hello on the session unstoring
		/// <para>
		/// This value does not match any record. You have to use a specialized function to retrieve the session using this value.
		/// </para>
		/// </summary>
		public static puetq<byte> AnyClientHello
		{
			// The conversion runs on every get, so each read yields a fresh conversion of the same
			// static value rather than a cached property result.
			get { return (puetq<byte>)hdpxw.wmems; }
		}

		/// <summary>
		/// Like AnyClientHello, this is a lookup placeholder and not a real greeting, so it should
		/// not be stored as one.
		/// </summary>
		public static puetq<byte> MarkerClientHello
		{
			get { return (puetq<byte>)hdpxw.nrdof; }
		}
	}
}
