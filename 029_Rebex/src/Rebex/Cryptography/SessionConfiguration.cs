using System;

namespace Rebex.Cryptography
{
	/// <summary>
	/// Holds replay information about one TLS session.
	/// </summary>
	internal class SessionConfiguration
	{
		/// <summary>
		/// Both fields are set once in the constructor; the private setters keep the instance
		/// unchanged afterwards.
		/// </summary>
		private BinaryData<byte> m_clientHelloRawData;
		private BinaryData<byte> m_replayBinaryData;

		/// <summary>
		/// Initializes a new instance of the <see cref="SessionConfiguration"/> class.
		/// </summary>
		/// <param name="clientHelloRawData">The client hello raw data.</param>
		/// <param name="replayRecordsData">The TLS server response.</param>
		/// <exception cref="System.ArgumentNullException">clientHelloRawData</exception>
		public SessionConfiguration(BinaryData<byte> clientHelloRawData, BinaryData<byte> replayRecordsData)
		{
			// BinaryData is checked through IsNull rather than against null, so an empty but
			// non-null greeting is still accepted; only a null greeting is rejected.
			if (clientHelloRawData.IsNull)
				throw new ArgumentNullException("clientHelloRawData");

			ClientHelloRawData = clientHelloRawData;
			// The recorded server reply is not checked and may be null, unlike the client
			// greeting.
			ReplayBinaryData = replayRecordsData;
		}

		/// <summary>
		/// Gets or sets the client hello raw data.
		/// </summary>
		/// <value>The client hello raw data.</value>
		public BinaryData<byte> ClientHelloRawData
		{
			get { return m_clientHelloRawData; }
			private set { m_clientHelloRawData = value; }
		}

		/// <summary>
		/// Gets or sets the replay binary data.
		/// </summary>
		/// <value>The replay binary data.</value>
		public BinaryData<byte> ReplayBinaryData
		{
			get { return m_replayBinaryData; }
			private set { m_replayBinaryData = value; }
		}

		/// <summary>
		/// Server finished (packet).
		/// </summary>
		public static BinaryData<byte> ServerFinishedPacket { get { return Chrome34.ServerFinished; } }

		/// <summary>
		/// Server new session ticket (packet).
		/// </summary>
		public static BinaryData<byte> ServerNewSessionTicketPacket { get { return Chrome34.ServerNewSessionTicket; } }
	}
}
