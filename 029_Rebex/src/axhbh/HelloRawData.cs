/*
 * Holds raw client and server hello data as a pair set once in the constructor and only read
 * afterwards; static properties give default values cast from zrkil fields.
 */
namespace axhbh
{
	internal class HelloRawData
	{
		private kbsmb<byte> clientHelloRawData;

		private kbsmb<byte> serverHelloRawData;

		public kbsmb<byte> ClientHelloRawData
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

		public kbsmb<byte> ServerHelloRawData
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

		public static kbsmb<byte> DefaultClientHelloRawData => (kbsmb<byte>)zrkil.hvovd;

		public static kbsmb<byte> DefaultServerHelloRawData => (kbsmb<byte>)zrkil.qzmui;

		/// <summary>
		/// Only the client value is checked: if its qiiaq is true, nothing is stored and
		/// ArgumentNullException is thrown, while the server value is stored unchecked.
		/// </summary>
		public HelloRawData(kbsmb<byte> clientHelloRawData, kbsmb<byte> serverHelloRawData)
		{
			if (!clientHelloRawData.qiiaq)
			{
				ClientHelloRawData = clientHelloRawData;
				ServerHelloRawData = serverHelloRawData;
				return;
			}
			throw new System.ArgumentNullException("clientHelloRawData");
		}
	}
}
