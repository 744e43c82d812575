using System;


namespace dsucg
{


	/// <summary>
	/// Represents a TLS connection resulting from a TLS client hello and the server's answer. 
	/// </summary>
	/// <remarks>
	/// The client hello message must contain the complete raw data as it was sent,
	/// and the server hello message must be provided in the same format as it was
	/// sent or received.
	/// </remarks>
	internal class TlsHelloExchange
	{
		// client hello handshake message

		fqzxz<byte> clientHello;

		// server hello handshake message

		fqzxz<byte> serverHello;


		/// <summary>
		/// Initializes a new instance of the <see cref="TlsHelloExchange"/> class with the specified
		/// handshake messages that make up a connection.
		/// </summary>
		/// <param name="clientHelloRawData">
		/// Raw data of the client hello handshake message.
		/// </param>
		/// <param name="serverHelloRawData">
		/// Raw data of the server hello handshake message.
		/// </param>
		public TlsHelloExchange(fqzxz<byte> clientHelloRawData, fqzxz<byte> serverHelloRawData)
		{
			// Only the client hello is checked here; the server hello is stored as given, so an
			// exchange may exist before the server has answered. The test goes through the xvjmu
			// member, not a null comparison, because fqzxz<byte> is passed by value here.
			if (clientHelloRawData.xvjmu)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			// The setters are private, so both messages are fixed once this constructor returns.
			ClientHello = clientHelloRawData;
			ServerHello = serverHelloRawData;
		}


		/// <summary>
		/// Handshake message that was used to start the handshake process (client hello).
		/// </summary>
		public fqzxz<byte> ClientHello
		{
			get { return clientHello; }
			private set { clientHello = value; }
		}


		/// <summary>
		/// Handshake message that was used to reply to client's hello (server hello).
		/// </summary>
		public fqzxz<byte> ServerHello
		{
			get { return serverHello; }
			private set { serverHello = value; }
		}


		/// <summary>
		/// Content type value of a client hello message.
		/// </summary>
		public static fqzxz<byte> ClientHelloContentType
		{
			// Static, so the type values can be read to classify a raw message before any exchange
			// is built.
			get { return sxmbi.irzft; }
		}


		/// <summary>
		/// Content type value of a server hello message.
		/// </summary>
		public static fqzxz<byte> ServerHelloContentType
		{
			get { return sxmbi.cakpt; }
		}
	}
}
