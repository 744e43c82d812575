namespace aqvtx
{
	/// <summary>
	/// Contains parameters negotiated during Key Exchange (includes supported algorithms).
	/// </summary>
	public class SshNegotiationParameters
	{
		/// <summary>
		/// Each direction of encryption, MAC and compression gets its own list, so the
		/// client-to-server and server-to-client choices can differ.
		/// </summary>
		internal SshNegotiationParameters(
			string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer, string[] encryptionServerToClient,
			string[] macClientToServer, string[] macServerToClient,
			string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// set supported algorithms
			this.KeyExchangeAlgorithms = kexAlgorithms;
			// Host key algorithms are the public key types the server may sign with.
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Creates a copy of given parameters.
		/// </summary>
		internal SshNegotiationParameters(cyqxl source)
		{
			// Each list is cloned, so this object's arrays are never the source's arrays and later
			// changes to either side's arrays do not reach the other. The property getters still
			// hand out these arrays themselves, so a caller that writes into one changes what this
			// object reports. A null list in the source makes Clone throw NullReferenceException,
			// so every list there must be set.
			this.CompressionClientToServer = (string[])source.iycdm.Clone();
			this.CompressionServerToClient = (string[])source.udeop.Clone();
			this.EncryptionClientToServer = (string[])source.ejrev.Clone();
			this.EncryptionServerToClient = (string[])source.kstbm.Clone();
			this.KeyExchangeAlgorithms = (string[])source.wkgim.Clone();
			this.MacClientToServer = (string[])source.bwliq.Clone();
			this.MacServerToClient = (string[])source.smxnp.Clone();
			this.ServerHostKeyAlgorithms = (string[])source.mpiik.Clone();
		}

		/// <summary>
		/// Gets supported compression algorithms for client-to-server communication.
		/// </summary>
		/// <returns>Supported compression algorithms for client-to-server communication.</returns>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// Gets supported compression algorithms for server-to-client communication.
		/// </summary>
		/// <returns>Supported compression algorithms for server-to-client communication.</returns>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// Gets supported encryption algorithms for client-to-server communication.
		/// </summary>
		/// <returns>Supported encryption algorithms for client-to-server communication.</returns>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// Gets supported encryption algorithms for server-to-client communication.
		/// </summary>
		/// <returns>Supported encryption algorithms for server-to-client communication.</returns>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// Gets supported key exchange algorithms.
		/// </summary>
		/// <returns>Supported key exchange algorithms.</returns>
		public string[] KeyExchangeAlgorithms { get; private set; }

		/// <summary>
		/// Gets supported mac algorithms for client-to-server communication.
		/// </summary>
		/// <returns>Supported mac algorithms for client-to-server communication.</returns>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// Gets supported mac algorithms for server-to-client communication.
		/// </summary>
		/// <returns>Supported mac algorithms for server-to-client communication.</returns>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// Gets supported public key algorithms for server signature.
		/// </summary>
		/// <returns>Supported public key algorithms for server signature.</returns>
		public string[] ServerHostKeyAlgorithms { get; private set; }
	}
}
