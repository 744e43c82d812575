/*
 * Holds a pair of rhrqv<byte> values, client first and server second, and rejects only a client
 * value whose lpmuf flag is set.
 */
using System;

namespace zvilp {

	internal class HelloMessagesRawData {

rhrqv<byte> clientHelloRawData;

rhrqv<byte> serverHelloRawData;

		public HelloMessagesRawData(rhrqv<byte> clientHelloRawData, rhrqv<byte> serverHelloRawData) {

			// Only the client value is checked; the server value is stored whatever its lpmuf
			// state.
			if (clientHelloRawData.lpmuf) {
				throw new ArgumentNullException("clientHelloRawData");
			}

			ClientHelloRawData = clientHelloRawData;
			ServerHelloRawData = serverHelloRawData;
		}

		public rhrqv<byte> ClientHelloRawData {
get {
	return this.clientHelloRawData;
}
private set {
	this.clientHelloRawData = value;
}
		}

		public rhrqv<byte> ServerHelloRawData {
get {
	return this.serverHelloRawData;
}
private set {
	this.serverHelloRawData = value;
}
		}

		/// <summary>
		/// Each read casts the static nouqg.bkyro anew; no result is cached in this class.
		/// </summary>
		public static rhrqv<byte> DefaultClientHelloRawData {
			get {
				return (rhrqv<byte>)nouqg.bkyro;
			}
		}

		public static rhrqv<byte> DefaultServerHelloRawData {
			get {
				return (rhrqv<byte>)nouqg.rtcnb;
			}
		}
	}
}
