/*
 * Holds a client and server hello byte pair, both set only by the constructor, plus two static
 * byte sequences read from guvsj.
 */
using System;

namespace juwep
{
	internal class HandshakeHelloData
	{
		private trixh<byte> clientHelloRawData;

		private trixh<byte> serverHelloRawData;

		public trixh<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloRawData;
			}
			private set
			{
				clientHelloRawData = value;
			}
		}

		public trixh<byte> ServerHelloRawData
		{
			get
			{
				return serverHelloRawData;
			}
			private set
			{
				serverHelloRawData = value;
			}
		}

		public static trixh<byte> PredefinedFirst => (trixh<byte>)guvsj.idtnc;

		public static trixh<byte> PredefinedSecond => (trixh<byte>)guvsj.cnvgq;

		public HandshakeHelloData(trixh<byte> clientHelloRawData, trixh<byte> serverHelloRawData)
		{
			// Only the client data is checked; it is rejected when its aifwp flag is set, while
			// server data is stored unchecked.
			if (clientHelloRawData.aifwp)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			ClientHelloRawData = clientHelloRawData;
			ServerHelloRawData = serverHelloRawData;
		}
	}
}
