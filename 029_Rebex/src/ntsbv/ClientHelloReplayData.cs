using System;

namespace ntsbv
{
	/// <summary>
	/// Holds the raw ClientHello record and the client data records to be replayed.
	/// </summary>
	class ClientHelloReplayData
	{
		/// <summary>
		/// ClientHello raw record. First record of Client Data Bytes.
		/// </summary>
		zwddk<byte> clientHelloRecord;
		/// <summary>
		/// Replay Client Data Records.
		/// </summary>
		zwddk<byte> replayRecords;

		/// <summary>
		/// Create a new instance.
		/// </summary>
		/// <param name="clientHelloRawData">Raw TLS Record of Client Hello message.</param>
		/// <param name="replayRecordsData">TLS records of Client Data Bytes.</param>
		public ClientHelloReplayData(zwddk<byte> clientHelloRawData, zwddk<byte> replayRecordsData)
		{
			// The check runs before any assignment, so a rejected greeting leaves no partly built
			// object; the replay records are not checked and may be stored as given.
			if (clientHelloRawData.yeymt)
				throw new ArgumentNullException("clientHelloRawData");

			ClientHelloRecord = clientHelloRawData;
			ReplayRecords = replayRecordsData;
		}

		/// <summary>
		/// Raw TLS Record of Client Hello message.
		/// </summary>
		/// <value>The first TLS record from Client Data Bytes.</value>
		public zwddk<byte> ClientHelloRecord
		{
			get { return clientHelloRecord; }
			// Setters are private, so both records are fixed once the constructor has run.
			private set { clientHelloRecord = value; }
		}

		/// <summary>
		/// TLS records of Client Data Bytes.
		/// </summary>
		/// <value>TLS records of Client Data Bytes.</value>
		/// <remarks>The records to be replayed.</remarks>
		public zwddk<byte> ReplayRecords
		{
			get { return replayRecords; }
			private set { replayRecords = value; }
		}

		/// <summary>
		/// Each read casts the shared value again and returns it; no copy is made here.
		/// </summary>
		public static zwddk<byte> PrimaryDefault
		{
			get { return (zwddk<byte>)oriit.dzish; }
		}

		public static zwddk<byte> SecondaryDefault
		{
			get { return (zwddk<byte>)oriit.guurj; }
		}
	}
}
