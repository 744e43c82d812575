using System;
using zih;
using poe;
using dsg;
using xyr;

namespace kjyax
{
	/// <summary>
	/// TLS 1.3 0-RTT data stored for a resumed session.
	/// </summary>
	internal class EarlyDataRecord
	{

		/// <summary>
		/// Creates new instance of <see cref="EarlyDataRecord"/>.
		/// </summary>
		/// <param name="clientHelloRawData">Raw <c>ClientHello</c> message data.</param>
		/// <param name="replayRecordsData">Application Data record bytes to replay.</param>
		public EarlyDataRecord(xtfaq<byte> clientHelloRawData, xtfaq<byte> replayRecordsData)
		{
			// A greeting whose miptj flag is set is rejected, so every instance holds a usable
			// ClientHello; the replay bytes are not checked and may take any value.
			if (clientHelloRawData.miptj)
				throw new ArgumentNullException(eu.fj(37744));
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Raw <c>ClientHello</c> message recorded at the time 0-RTT data were sent.
		/// </summary>
		public xtfaq<byte> ClientHelloRawData { get; private set; }

		/// <summary>
		/// Application Data record bytes as cached by client.
		/// </summary>
		public xtfaq<byte> ReplayRecordsData { get; private set; }

		/// <summary>
		/// Shared default greeting value, exposed for callers that need one without building their
		/// own.
		/// </summary>
		public static xtfaq<byte> DefaultClientHelloRawData => hcmxo.nlibw;

		public static xtfaq<byte> DefaultReplayRecordsData => hcmxo.slzli;
	}
}
