namespace jcfrv
{
	/// <summary>
	/// Contains raw data that are used to construct SSL Client Hello.
	/// </summary>
	internal class ClientHelloData
	{
		private eqmyd<byte> rawData;

		private eqmyd<byte> supportedVersionsData;

		public eqmyd<byte> RawData
		{
			get
			{
				return rawData;
			}
			private set
			{
				rawData = value;
			}
		}

		public eqmyd<byte> SupportedVersionsData
		{
			get
			{
				return supportedVersionsData;
			}
			private set
			{
				supportedVersionsData = value;
			}
		}

		/// <summary>
		/// Both presets come from shared static members, so every caller sees the same byte sets.
		/// </summary>
		public static eqmyd<byte> PresetRawData => jmmli.tlebe;

		public static eqmyd<byte> PresetSupportedVersionsData => jmmli.soxrq;

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientHelloData" /> class with the specified Client Hello data and supported versions extension data.
		/// </summary>
		public ClientHelloData(eqmyd<byte> clientHelloRawData, eqmyd<byte> supportedVersionsExtensionDataPart)
		{
			// Any value whose mnpfp flag is set counts as missing and is rejected, so RawData is
			// never left in that state after construction. The supported versions part gets no
			// such check and is stored as given.
			if (clientHelloRawData.mnpfp)
			{
				throw new global::System.ArgumentNullException("clientHelloRawData");
			}
			RawData = clientHelloRawData;
			SupportedVersionsData = supportedVersionsExtensionDataPart;
		}
	}
}
