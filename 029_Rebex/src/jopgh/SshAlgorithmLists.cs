/*
 * Holds the algorithm name lists for SSH negotiation: key exchange, server host key, and
 * encryption, MAC and compression for each direction. An instance is built either from eight
 * arrays passed in directly or by copying eight arrays from an eiqdj object. After that, outside
 * code can only read the lists.
 */
namespace jopgh
{
	public class SshAlgorithmLists
	{
		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] encryptionClientToServer;

		private string[] encryptionServerToClient;

		private string[] keyExchangeAlgorithms;

		private string[] macClientToServer;

		private string[] macServerToClient;

		private string[] serverHostKeyAlgorithms;


		/// <summary>
		/// Keeps each array exactly as passed, without copying or checking for null, so the
		/// instance and the caller share the same arrays. The parameters start with key exchange
		/// and end with compression, an order unlike the fields.
		/// </summary>
		internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			this.KeyExchangeAlgorithms = kexAlgorithms;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Clone gives each list its own array, so later writes into the arrays on settings do not
		/// reach this instance; the strings inside are shared, which is harmless since strings are
		/// immutable. A null array on settings throws NullReferenceException here.
		/// </summary>
		internal SshAlgorithmLists(eiqdj settings)
		{
			this.CompressionClientToServer = (string[])settings.ibzgd.Clone();
			this.CompressionServerToClient = (string[])settings.pzduh.Clone();
			this.EncryptionClientToServer = (string[])settings.xvbhv.Clone();
			this.EncryptionServerToClient = (string[])settings.unoci.Clone();
			this.KeyExchangeAlgorithms = (string[])settings.mfcna.Clone();
			this.MacClientToServer = (string[])settings.ikyjm.Clone();
			this.MacServerToClient = (string[])settings.vkzpy.Clone();
			this.ServerHostKeyAlgorithms = (string[])settings.kyrwk.Clone();
		}


		/// <summary>
		/// The setters are private, so only the constructors assign the lists; each getter returns
		/// the stored array itself, not a copy.
		/// </summary>
		public string[] CompressionClientToServer { get { return compressionClientToServer; } private set { compressionClientToServer = value; } }
		public string[] CompressionServerToClient { get { return compressionServerToClient; } private set { compressionServerToClient = value; } }
		public string[] EncryptionClientToServer { get { return encryptionClientToServer; } private set { encryptionClientToServer = value; } }
		public string[] EncryptionServerToClient { get { return encryptionServerToClient; } private set { encryptionServerToClient = value; } }
		public string[] KeyExchangeAlgorithms { get { return keyExchangeAlgorithms; } private set { keyExchangeAlgorithms = value; } }
		public string[] MacClientToServer { get { return macClientToServer; } private set { macClientToServer = value; } }
		public string[] MacServerToClient { get { return macServerToClient; } private set { macServerToClient = value; } }
		public string[] ServerHostKeyAlgorithms { get { return serverHostKeyAlgorithms; } private set { serverHostKeyAlgorithms = value; } }
	}
}
