namespace jadcx
{
	/// <summary>
	/// SSH session encryption algorithms.
	/// </summary>
	public class SshEncryptionAlgorithms
	{
		/// <summary>
		/// Each field holds one list of algorithm names. The fields are set only in the
		/// constructors, through the private setters, so after construction only the array contents
		/// can change.
		/// </summary>
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] keyExchangeAlgorithms;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] serverHostKeyAlgorithms;

		/// <summary>
		/// Initializes a new instance of the SshEncryptionAlgorithms class.
		/// </summary>
		internal SshEncryptionAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// The arrays are stored as given, without copies or null checks. A caller that keeps a
			// reference can still change the contents afterwards, and a null list is stored as
			// null.
			KeyExchangeAlgorithms = kexAlgorithms;
			ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			EncryptionClientToServer = encryptionClientToServer;
			EncryptionServerToClient = encryptionServerToClient;
			MacClientToServer = macClientToServer;
			MacServerToClient = macServerToClient;
			CompressionClientToServer = compressionClientToServer;
			CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Initializes a new instance of the SshEncryptionAlgorithms class.
		/// </summary>
		/// <param name="src">Source algorithms.</param>
		internal SshEncryptionAlgorithms(dmljb src)
		{
			// Each list is cloned, so later changes to the source object's arrays do not show up
			// here. If src or any of its lists is null, this throws and no instance is created.
			CompressionClientToServer = (string[])src.gnptk.Clone();
			CompressionServerToClient = (string[])src.iwwqw.Clone();
			EncryptionClientToServer = (string[])src.ysjxw.Clone();
			EncryptionServerToClient = (string[])src.rwnsi.Clone();
			KeyExchangeAlgorithms = (string[])src.najjo.Clone();
			MacClientToServer = (string[])src.olfsq.Clone();
			MacServerToClient = (string[])src.nycxl.Clone();
			ServerHostKeyAlgorithms = (string[])src.kktbw.Clone();
		}

		/// <summary>
		/// Gets array of supported compression algorithms for messages client to server.
		/// </summary>
		public string[] CompressionClientToServer
		{
			// Returns the stored array itself. The private setter stops callers from replacing the
			// array, but they can still overwrite its elements and so change what this object
			// reports.
			get { return compressionClientToServer; }
			private set { compressionClientToServer = value; }
		}

		/// <summary>
		/// Gets array of supported compression algorithms for messages server to client.
		/// </summary>
		public string[] CompressionServerToClient
		{
			get { return compressionServerToClient; }
			private set { compressionServerToClient = value; }
		}

		/// <summary>
		/// Gets array of supported encryption algorithms for messages client to server.
		/// </summary>
		public string[] EncryptionClientToServer
		{
			get { return encryptionClientToServer; }
			private set { encryptionClientToServer = value; }
		}

		/// <summary>
		/// Gets array of supported encryption algorithms for messages server to client.
		/// </summary>
		public string[] EncryptionServerToClient
		{
			get { return encryptionServerToClient; }
			private set { encryptionServerToClient = value; }
		}

		/// <summary>
		/// Gets array of supported key exchange algorithms.
		/// </summary>
		public string[] KeyExchangeAlgorithms
		{
			// This list is not tied to a direction, unlike the encryption, MAC and compression
			// lists, which each come as a client-to-server and server-to-client pair.
			get { return keyExchangeAlgorithms; }
			private set { keyExchangeAlgorithms = value; }
		}

		/// <summary>
		/// Gets array of supported key mac algorithms for messages client to server.
		/// </summary>
		public string[] MacClientToServer
		{
			get { return macClientToServer; }
			private set { macClientToServer = value; }
		}

		/// <summary>
		/// Gets array of supported key mac algorithms for messages server to client.
		/// </summary>
		public string[] MacServerToClient
		{
			get { return macServerToClient; }
			private set { macServerToClient = value; }
		}

		/// <summary>
		/// Gets array of supported server host key algorithms (public key algorithms).
		/// </summary>
		public string[] ServerHostKeyAlgorithms
		{
			get { return serverHostKeyAlgorithms; }
			private set { serverHostKeyAlgorithms = value; }
		}
	}
}
