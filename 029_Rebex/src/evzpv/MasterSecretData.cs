namespace evzpv
{
	/// <summary>
	/// Contains data used for master secret computation.
	/// </summary>
	internal class MasterSecretData
	{
		private rnrby<byte> m_clientHelloRawData;
		private rnrby<byte> m_serverHelloRawData;

		/// <summary>
		/// Setups data for master secret computation. 
		/// </summary>
		/// <param name="clientHelloRawData">Client hello as sent on the wire</param>
		/// <param name="serverHelloRawData">Optional. Server hello as sent on the wire</param>
		public MasterSecretData(rnrby<byte> clientHelloRawData, rnrby<byte> serverHelloRawData)
		{
			// Only the client hello is mandatory; the server hello may be absent, so it is stored
			// without any check.
			if (clientHelloRawData.fnhlc)
				throw new System.ArgumentNullException("clientHelloRawData");

			// Both buffers are kept as given, because the key derivation must hash the exact bytes
			// that were sent on the wire.
			this.ClientHelloRawData = clientHelloRawData;
			this.ServerHelloRawData = serverHelloRawData;
		}

		/// <summary>
		/// Client hello as sent on the wire
		/// </summary>
		public rnrby<byte> ClientHelloRawData
		{
			get { return m_clientHelloRawData; }
			private set { m_clientHelloRawData = value; }
		}

		/// <summary>
		///  Server hello as sent on the wire (optional)
		/// </summary>
		public rnrby<byte> ServerHelloRawData
		{
			get { return m_serverHelloRawData; }
			private set { m_serverHelloRawData = value; }
		}

		/// <summary>
		/// Gets the marker data for TLS extended master secret computation.
		/// </summary>
		public static rnrby<byte> ExtendedMasterSecretMarker
		{
			// Static marker shared by every instance; it does not depend on the stored hello
			// messages.
			get { return vclqw.ohpdb; }
		}

		/// <summary>
		/// Gets the marker data for the fallback SCSV.
		/// </summary>
		public static rnrby<byte> FallbackMarker
		{
			get { return vclqw.wrhll; }
		}
	}
}
