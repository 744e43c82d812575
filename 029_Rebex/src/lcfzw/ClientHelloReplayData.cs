using System;
#pragma warning disable CS1591, CS0419, CS1574, CS1570 // disable warning not everything need to have comments
#pragma warning disable CS0436
namespace lcfzw
{
	/// <summary>
	/// Contains `ClientHello` raw data and sequence of `TLS Records` containing server responses as response for this message.
	/// </summary>
	internal class ClientHelloReplayData
	{
		private ztdrq<byte> clientHello;

		private ztdrq<byte> replayRecords;

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientHelloReplayData"/> class.
		/// </summary>
		/// <param name="clientHelloRawData">The client hello raw data.</param>
		/// <param name="replayRecordsData">The replay records data.</param>
		/// <exception cref="ArgumentNullException"></exception>
		public ClientHelloReplayData(ztdrq<byte> clientHelloRawData, ztdrq<byte> replayRecordsData)
		{
			// Only the greeting is checked; the replay records are stored without any check, so a
			// caller may pass them in any state.
			if (clientHelloRawData.tndaj)
			{
				throw new ArgumentNullException(fb.fq(46525));
			}
			// Both values are set once here and never replaced, because the setters are private
			// and nothing else in this class calls them.
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Client hello raw data.
		/// </summary>
		public ztdrq<byte> ClientHelloRawData
		{
			get
			{
				return clientHello;
			}
			// Keeping this setter private holds the greeting fixed after the constructor's check
			// has passed.
			private set
			{
				clientHello = value;
			}
		}

		/// <summary>
		/// Replay Records (`TLS Records` containing server responses to `Client Hello` message
		/// </summary>
		public ztdrq<byte> ReplayRecordsData
		{
			get
			{
				return replayRecords;
			}
			private set
			{
				replayRecords = value;
			}
		}

		/// <summary>
		/// Gets the output random.
		/// </summary>
		/// <value>
		/// The output random.
		/// </value>
		public static ztdrq<byte> OutputRandom => usutp.pfpob;

		/// <summary>
		/// Gets the client random offset in client hello raw data.
		/// </summary>
		/// <value>
		/// The client random offset.
		/// </value>
		public static ztdrq<byte> ClientRandomOffset => usutp.rmgvp;
	}
}
