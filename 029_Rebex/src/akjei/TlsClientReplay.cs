using System;
using akjei;

namespace akjei
{
	/// <summary>
	/// Contains raw TLS handshake messages sent by client to establish a secure connection. The contents can be used
	/// to re-establish a connection, which will consume less resources than the initial handshake due to reuse of
	/// some handshake messages.
	/// </summary>
	internal class TlsClientReplay
	{
		private nehpn<byte> clientHelloRawData;
		private nehpn<byte> replayRecordsData;

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsClientReplay"/> class.
		/// </summary>
		/// <param name="clientHelloRawData">
		/// Raw data associated with a client hello message. This data is used for matching instances of
		/// client hello messages sent by a client attempting to establish a connection.
		/// </param>
		/// <param name="replayRecordsData">
		/// Raw data containing records. This data is replayed to a client as is as a part of handshake.
		/// </param>
		/// <exception cref="System.ArgumentNullException"><paramref name="clientHelloRawData"/> is null.</exception>
		public TlsClientReplay(nehpn<byte> clientHelloRawData, nehpn<byte> replayRecordsData)
		{
			// Only the client hello is validated here, since it is what incoming hellos are
			// matched against; replay records are stored as given without any check.
			if (clientHelloRawData.xjgat)
				throw new ArgumentNullException(global::ez.fo(54401));

			// Both properties have private setters, so this is the only place an instance's data
			// is assigned and it stays fixed afterwards.
			ClientHelloRawData = clientHelloRawData;
			ReplayRecordsData = replayRecordsData;
		}

		/// <summary>
		/// Gets raw data associated with a client hello message. This data is used for matching instances of
		/// client hello messages sent by a client attempting to establish a connection.
		/// </summary>
		/// <value>Raw data containing a client hello message.</value>
		public nehpn<byte> ClientHelloRawData
		{
			get { return this.clientHelloRawData; }
			private set { this.clientHelloRawData = value; }
		}

		/// <summary>
		/// Gets raw data containing records. This data is replayed to a client as is as a part of handshake.
		/// </summary>
		/// <value>Raw data containing records for replay.</value>
		public nehpn<byte> ReplayRecordsData
		{
			get { return this.replayRecordsData; }
			private set { this.replayRecordsData = value; }
		}

		/// <summary>
		/// Gets the raw data of the ClientHello message used in TLS 1.3 mode during the key exchange.
		/// </summary>
		/// <value>
		/// Raw data containing the ClientHello message for TLS 1.3 key exchange.
		/// </value>
		public static nehpn<byte> Tls13ClientHello
		{
			// Static and read from ybfrk, so it is the same for every instance and independent of
			// the data passed to the constructor.
			get { return ybfrk.mvxdh; }
		}

		/// <summary>
		/// Gets ServerHello message for TLS of version 1.3 which must be sent if the ClientHello from <see cref="TlsClientReplay.Tls13ClientHello"/> is matched.
		/// </summary>
		/// <value>
		/// ServerHello message for TLS of version 1.3 which must be sent if the ClientHello from <see cref="TlsClientReplay.Tls13ClientHello"/> is matched.
		/// </value>
		public static nehpn<byte> Tls13ServerHello
		{
			// Also read from ybfrk, not from instance data; it pairs with Tls13ClientHello.
			get { return ybfrk.ihjxn; }
		}
	}
}
