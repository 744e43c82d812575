using System;
using ggjsa;

#pragma warning disable 1591 // missing XML documentation
#pragma warning disable 1573 // parameter has no matching documentation

namespace ggjsa
{
	/// <summary>
	/// Encrypted Client Hello info.
	/// </summary>
	internal class EncryptedClientHelloInfo
	{
		/// <summary>
		/// Both fields are assigned only through the private setters, so the values never change
		/// after construction.
		/// </summary>
		private oaboy<byte> clientHelloRaw;
		private oaboy<byte> replayRecords;

		/// <summary>
		/// Constructs a new Encrypted Client Hello info.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="clientHelloRawData" /> is null.</exception>
		public EncryptedClientHelloInfo(oaboy<byte> clientHelloRawData, oaboy<byte> replayRecordsData)
		{
			// The greeting bytes are required, so a missing value fails here at construction
			// rather than later when the greeting is used.
			if (clientHelloRawData.hoymb)
				throw new ArgumentNullException(nameof(clientHelloRawData));

			// Only the greeting bytes are checked; the replayed record bytes are stored as given,
			// so callers must not assume ReplayRecordsData holds data.
			this.ClientHelloRawData = clientHelloRawData;
			this.ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Gets the Client Hello message raw data.
		/// </summary>
		public oaboy<byte> ClientHelloRawData { get { return clientHelloRaw; } private set { clientHelloRaw = value; } }

		/// <summary>
		/// Gets the replay records data.
		/// </summary>
		public oaboy<byte> ReplayRecordsData { get { return replayRecords; } private set { replayRecords = value; } }

		/// <summary>
		/// Gets the HelloRetryRequest accept confirmation magic value.
		/// </summary>
		public static oaboy<byte> HelloRetryRequestAcceptConfirmation => (oaboy<byte>)mupkz.enzdj;

		/// <summary>
		/// Gets the ServerHello accept confirmation magic value.
		/// </summary>
		public static oaboy<byte> ServerHelloAcceptConfirmation => (oaboy<byte>)mupkz.anjux;
	}
}
