using System;
using Rebex;

namespace eyacb
{
	/// <summary>
	/// Represents DTLS Hello Verify data to be carried in DTLS Hello Verify packet.
	/// </summary>
	internal class DtlsHelloVerifyData
	{
		/// <param name="clientHelloRawData">The raw data of Client Hello.</param>
		/// <param name="cookie">The DTLS cookie.</param>
		public DtlsHelloVerifyData(txsqf<byte> clientHelloRawData, txsqf<byte> cookie)
		{
			// Only the Client Hello is required; a cookie with izxba set is accepted as it stands.
			if (clientHelloRawData.izxba) throw new ArgumentNullException(nameof(clientHelloRawData));
			ClientHelloRawData = clientHelloRawData;
			Cookie = cookie;
		}

		/// <summary>
		/// The raw data of Client Hello.
		/// </summary>
		public txsqf<byte> ClientHelloRawData { get; private set; }

		/// <summary>
		/// The DTLS cookie.
		/// </summary>
		public txsqf<byte> Cookie { get; private set; }

		/// <summary>
		/// Shared value for when no Hello Verify check applies.
		/// </summary>
		public static txsqf<byte> NoHelloVerifyCookie { get { return tvvyk.lstgk; } }

		/// <summary>
		/// Shared value that asks for the Hello Verify check to be skipped.
		/// </summary>
		public static txsqf<byte> SkipHelloVerifyCookie { get { return tvvyk.xfrcf; } }
	}
}
