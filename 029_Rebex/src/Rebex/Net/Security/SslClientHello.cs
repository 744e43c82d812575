namespace Rebex.Net.Security
{
	/// <summary>
	/// Client's Hello message.
	/// </summary>
	internal class SslClientHello
	{
		private MemoryBlock<byte> clientHelloRawData;
		private MemoryBlock<byte> clientExtensionsRawData;

		/// <summary>
		/// Constructor.
		/// </summary>
		public SslClientHello(MemoryBlock<byte> clientHelloRawData, MemoryBlock<byte> extensionsRawData)
		{
			// Only the hello data is checked: extension data may be a null block and is stored as
			// given, so readers of ClientExtensionsRawData must handle IsNull.
			if (clientHelloRawData.IsNull)
				throw new System.ArgumentNullException(nameof(clientHelloRawData));

			ClientHelloRawData = clientHelloRawData;
			ClientExtensionsRawData = extensionsRawData;
		}

		/// <summary>
		/// Gets the raw handshake data (beginning with the server version field).
		/// </summary>
		public MemoryBlock<byte> ClientHelloRawData
		{
			get { return clientHelloRawData; }
			// Setters are private, so both blocks are fixed once the constructor runs.
			private set { clientHelloRawData = value; }
		}

		/// <summary>
		/// Gets the raw extensions data.
		/// </summary>
		public MemoryBlock<byte> ClientExtensionsRawData
		{
			get { return clientExtensionsRawData; }
			private set { clientExtensionsRawData = value; }
		}

		/// <summary>
		/// Returns predefined raw signature algorithm data.
		/// </summary>
		public static MemoryBlock<byte> UbuntuSignatureAlgorithms
		{
			get
			{
				// Delegates to SslHelloData, so this and the secondary set always match that
				// shared data rather than a copy held here.
				return SslHelloData.UbuntuSignatureAlgorithms;
			}
		}

		/// <summary>
		/// Returns another set of predefined raw signature algorithm data.
		/// </summary>
		public static MemoryBlock<byte> SecondarySignatureAlgorithms
		{
			get
			{
				return SslHelloData.SecondarySignatureAlgorithms;
			}
		}
	}
}
