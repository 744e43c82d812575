using System;

namespace kpocv
{
	/// <summary>
	/// Encapsulates data that are returned from the server when receiving a "ClientHello" message.
	/// (Defined in RFC 5246 (TLS) - see http://www.ietf.org/rfc/rfc5246.txt)
	/// </summary>
	internal class HelloExchangeData
	{
		private ghabk<byte> clientHelloData;
		private ghabk<byte> serverHelloData;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="clientHelloRawData">An array of bytes which contains 'ClientHello' data that were send to the server.</param>
		/// <param name="serverHelloRawData">An array of bytes which contains 'ServerHello' data that were returned by a server.</param>
		public HelloExchangeData(ghabk<byte> clientHelloRawData, ghabk<byte> serverHelloRawData)
		{
			// Only the client greeting is checked through jdfmk; a server greeting passes
			// unchecked, so ServerHelloRawData may hold whatever the caller gave.
			if (clientHelloRawData.jdfmk)
				throw new ArgumentNullException("clientHelloRawData");

			ClientHelloRawData = clientHelloRawData;
			ServerHelloRawData = serverHelloRawData;
		}

		/// <summary>
		/// An array of bytes that represent 'ClientHello' raw data
		/// that were sent to the server.
		/// </summary>
		public ghabk<byte> ClientHelloRawData
		{
			get { return clientHelloData; }
			// The setter is private, so both greetings are fixed once the constructor has run.
			private set { clientHelloData = value; }
		}

		/// <summary>
		/// An array of bytes that represent 'ServerHello' raw data
		/// that were received from the server.
		/// </summary>
		public ghabk<byte> ServerHelloRawData
		{
			get { return serverHelloData; }
			private set { serverHelloData = value; }
		}

		/// <summary>
		/// Gets the first predefined 'ClientHello' structure.
		/// </summary>
		public static ghabk<byte> PrimaryClientHello
		{
			// A new ghabk is built on every read, so each caller gets its own wrapper over
			// iccfd.rtxgi rather than one shared instance.
			get { return new ghabk<byte>(iccfd.rtxgi); }
		}

		/// <summary>
		/// Gets the second predefined 'ClientHello' structure.
		/// </summary>
		public static ghabk<byte> SecondaryClientHello
		{
			// As with PrimaryClientHello, every read wraps iccfd.xlluq in a fresh ghabk.
			get { return new ghabk<byte>(iccfd.xlluq); }
		}
	}
}
