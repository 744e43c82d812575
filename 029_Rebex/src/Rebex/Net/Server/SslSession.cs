using System;

namespace Rebex.Net.Server
{
	/// <summary>
	/// ClientHello data and replay records data of a TLS session.
	/// </summary>
	internal class SslSession
	{
		private ArrayView<byte> clientHelloRawData;
		private ArrayView<byte> replayRecordsData;

		/// <summary>
		/// ClientHello data during TLS handshake.
		/// </summary>
		public ArrayView<byte> ClientHelloRawData
		{
			get { return clientHelloRawData; }
			private set { clientHelloRawData = value; }
		}

		/// <summary>
		/// Replay records data.
		/// </summary>
		public ArrayView<byte> ReplayRecordsData
		{
			get { return replayRecordsData; }
			private set { replayRecordsData = value; }
		}

		/// <summary>
		/// Preset ClientHello data.
		/// </summary>
		public static ArrayView<byte> DefaultClientHelloRawData
		{
			// Converted from the shared SslSessionData preset on each read; every session using
			// the default gets the same data.
			get { return (ArrayView<byte>)SslSessionData.ClientHello; }
		}

		/// <summary>
		/// Preset replay records data.
		/// </summary>
		public static ArrayView<byte> DefaultReplayRecordsData
		{
			get { return (ArrayView<byte>)SslSessionData.ReplayRecords; }
		}

		/// <summary>
		/// SslSession constructor.
		/// </summary>
		/// <param name="clientHelloRawData">ClientHello message bytes.</param>
		/// <param name="replayRecordsData">Replay records data.</param>
		public SslSession(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
		{
			// Only the ClientHello data is required; an IsNull segment is rejected here, so
			// ClientHelloRawData is never null on a constructed session.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException(nameof(clientHelloRawData));

			ClientHelloRawData = clientHelloRawData;
			// Replay records data is stored without a check, so it may be an IsNull segment and
			// callers must test it before use.
			ReplayRecordsData = replayRecordsData;
		}
	}
}
