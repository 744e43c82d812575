namespace xqqhh
{
	/// <summary>
	/// 	<para>Holds the SSH algorithm lists advertised during negotiation.</para>
	/// </summary>
	public class SshAlgorithmLists
	{
		/// <summary>
		/// 	<para>Creates an instance from the specified advertised algorithms.</para>
		/// </summary>
		/// <param name="kexAlgorithms">Advertised key exchange algorithms.</param>
		/// <param name="serverHostKeyAlgorithms">Advertised server host key algorithms.</param>
		/// <param name="encryptionClientToServer">Advertised encryption algorithms from client to server.</param>
		/// <param name="encryptionServerToClient">Advertised encryption algorithms from server to client.</param>
		/// <param name="macClientToServer">Message Authentication Code (MAC) algorithms from client to server.</param>
		/// <param name="macServerToClient">Message Authentication Code (MAC) algorithms from server to client.</param>
		/// <param name="compressionClientToServer">Advertised compression algorithms from client to server.</param>
		/// <param name="compressionServerToClient">Advertised compression algorithms from server to client.</param>
		internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// The arrays are stored as given, not copied. The caller and this instance share them,
			// so a change to an element by either side shows up in the other. Null arguments are
			// not checked and are kept as null, so readers of these properties must allow for a
			// missing list.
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
		/// 	<para>Creates an instance holding copies of the algorithm lists of the specified configuration.</para>
		/// </summary>
		/// <param name="config">The configuration to copy the algorithm lists from.</param>
		internal SshAlgorithmLists(yurgm config)
		{
			// Each array is cloned, so changing an element of the configuration's list afterwards
			// does not change this instance, and changing an element here does not change the
			// configuration. A null list on the configuration makes Clone throw a
			// NullReferenceException, so every list there must be set before this constructor
			// runs.
			CompressionClientToServer = (string[])config.vytrk.Clone();
			CompressionServerToClient = (string[])config.obgxe.Clone();
			// The order of assignment here has no effect. Each property is set once from its own
			// field on the configuration, and no property depends on another.
			EncryptionClientToServer = (string[])config.akmuf.Clone();
			EncryptionServerToClient = (string[])config.jlesv.Clone();
			KeyExchangeAlgorithms = (string[])config.jsspd.Clone();
			MacClientToServer = (string[])config.kbetk.Clone();
			MacServerToClient = (string[])config.bhiip.Clone();
			ServerHostKeyAlgorithms = (string[])config.mkuvz.Clone();
		}

		/// <summary>
		/// 	Get an array of compression algorithms from client to server
		/// </summary>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// 	Get an array of compression algorithms from server to client
		/// </summary>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// 	Gets an array of encryption algorithms from client to server.
		/// </summary>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// 	Gets an array of encryption algorithms from server to client.
		/// </summary>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// 	Gets an array of key exchange algorithms.
		/// </summary>
		public string[] KeyExchangeAlgorithms { get; private set; }

		/// <summary>
		/// 	Gets an array of message authentication code (MAC) algorithms from client to server.
		/// </summary>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// 	Gets an array of message authentication code (MAC) algorithms from server to client.
		/// </summary>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// 	Gets an array of server host key algorithms.
		/// </summary>
		public string[] ServerHostKeyAlgorithms { get; private set; }
	}
}
