/*
 * Holds a client hello's raw bytes and an additional byte buffer, both set only by the
 * constructor, and exposes two static default buffers cast from rtahq values.
 */
namespace zqivf {
	/// <summary>
	/// Represents the raw data of a client hello.
	/// </summary>
	internal class ClientHelloData {
		private prtuf<byte> rawData;
		private prtuf<byte> additionalData;

		/// <summary>Initializes new instance of ClientHelloData.</summary>
		public ClientHelloData(prtuf<byte> clientHelloRawData, prtuf<byte> additionalData) {
			// Raw data whose wrdak is set is rejected with ArgumentNullException before anything
			// is stored.
			if (clientHelloRawData.wrdak)
				throw new System.ArgumentNullException("clientHelloRawData");

			RawData = clientHelloRawData;
			// Additional data is stored without any check.
			AdditionalData = additionalData;
		}

		public prtuf<byte> RawData {
			get { return rawData; }
			private set { rawData = value; }
		}

		public prtuf<byte> AdditionalData {
			get { return additionalData; }
			private set { additionalData = value; }
		}

		public static prtuf<byte> PrimaryDefault
			{ get { return (prtuf<byte>)rtahq.khxfr; } }

		public static prtuf<byte> SecondaryDefault {
			get { return (prtuf<byte>)rtahq.akucz; }
		}
	}
}
