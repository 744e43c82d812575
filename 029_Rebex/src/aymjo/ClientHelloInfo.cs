/*
 * Holds a client hello byte buffer and an extra data buffer, both fixed at construction, and
 * exposes two static buffers cast from kkzdn fields.
 */
using System;

namespace aymjo
{
	internal class ClientHelloInfo
	{
		private lpinh<byte> clientHelloRawData;
		private lpinh<byte> extraData;

		public ClientHelloInfo(lpinh<byte> p0, lpinh<byte> p1)
		{
			// If the first argument's swjme flag is set, it throws ArgumentNullException; the
			// second argument is stored without any check.
			if (p0.swjme)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			ClientHelloRawData = p0;
			ExtraData = p1;
		}

		public lpinh<byte> ClientHelloRawData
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

		public lpinh<byte> ExtraData
		{
			get
			{
				return extraData;
			}
			private set
			{
				extraData = value;
			}
		}

		public static lpinh<byte> DefaultClientHello
		{
			get
			{
				return (lpinh<byte>)kkzdn.lwcrr;
			}
		}

		public static lpinh<byte> AlternateClientHello
		{
			get
			{
				return (lpinh<byte>)kkzdn.xlnwv;
			}
		}
	}
}
