using System;

namespace lanbelio
{
	/// <summary>
	/// Holds the raw <c>ClientHello</c> data and the records to be replayed for one TLS session.
	/// </summary>
	internal class ClientHelloReplayData
	{
		private cktsd<byte> clientHello;
		private cktsd<byte> replayRecords;

		/// <summary>
		/// Builds a session from the two captured transcripts.
		/// </summary>
		/// <param name="clientHelloRawData">Raw data of the client's <c>ClientHello</c> handshake message.</param>
		/// <param name="replayRecordsData">Records to be replayed.</param>
		public ClientHelloReplayData(cktsd<byte> clientHelloRawData, cktsd<byte> replayRecordsData)
		{
			// Only the greeting is checked. Replay records are stored as given, even in the state
			// rejected here.
			if (clientHelloRawData.fowrb) { throw new ArgumentNullException(global::ey.fn(57404)); }

			// The private setters are used only here, so both values stay fixed after
			// construction.
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}


		/// <summary>
		/// Gets the raw data of the client's <c>ClientHello</c> handshake message.
		/// </summary>
		public cktsd<byte> ClientHelloRawData { get => clientHello; private set => clientHello = value; }

		/// <summary>
		/// Gets the records to be replayed.
		/// </summary>
		public cktsd<byte> ReplayRecordsData { get => replayRecords; private set => replayRecords = value; }


		/// <summary>
		/// The cast runs on every read, and nothing is cached in this class.
		/// </summary>
		public static cktsd<byte> DefaultClientHello { get => (cktsd<byte>)koqfm.dtfgy; }

		public static cktsd<byte> DefaultReplayRecords { get => (cktsd<byte>)koqfm.cdwjp; }
	}
}
