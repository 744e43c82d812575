using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides access to the negotiated SSH connection parameters.
	/// </summary>
	[Serializable]
	public partial class SshParameters
	{
		/// <summary>
		/// Stores the given arrays by reference without copying them, so the caller must not change
		/// them afterwards. Null is not checked, so a null argument leaves the matching property
		/// null.
		/// </summary>
		internal SshParameters(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// The property setters are private, so the lists can only be set here or in the
			// config-based constructor. The array elements can still be changed through the
			// getters.
			this.KexAlgorithms = kexAlgorithms;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;

			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;

			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;

			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Copies every algorithm list out of the effective configuration. A null list in the
		/// config throws a NullReferenceException at its Clone call.
		/// </summary>
		internal SshParameters(SshEffectiveConfig config)
		{
			// Each array is cloned so that later changes to the effective config's arrays do not
			// show up in these parameters, and so that changes made through these arrays never
			// reach the config.
			this.CompressionClientToServer = (string[])config.compression_c2s.Clone();
			this.CompressionServerToClient = (string[])config.compression_s2c.Clone();

			this.EncryptionClientToServer = (string[])config.encryption_c2s.Clone();
			this.EncryptionServerToClient = (string[])config.encryption_s2c.Clone();

			// Clone gives a shallow copy, which is enough here because the string elements are
			// immutable.
			this.KexAlgorithms = (string[])config.kex.Clone();

			this.MacClientToServer = (string[])config.mac_c2s.Clone();
			this.MacServerToClient = (string[])config.mac_s2c.Clone();

			this.ServerHostKeyAlgorithms = (string[])config.server_host_key.Clone();
		}

		/// <summary>
		/// Gets the compression algorithms used for the compression in the client-to-server direction.
		/// </summary>
		/// <value>The identifiers of the compression algorithms used for the compression in the client-to-server direction.</value>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// Gets the compression algorithms used in the server-to-client direction.
		/// </summary>
		/// <value>The identifiers of the compression algorithms used for the compression in the server-to-client direction.</value>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// Gets the encryption algorithms used in the client-to-server direction.
		/// </summary>
		/// <value>The identifiers of the encryption algorithms used for the encryption in the client-to-server direction.</value>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// Gets the encryption algorithms used in the server-to-client direction.
		/// </summary>
		/// <value>The identifiers of the encryption algorithms used for the encryption in the server-to-client direction.</value>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// Gets the key exchange algorithms.
		/// </summary>
		/// <value>The identifiers of the key exchange algorithms.</value>
		public string[] KexAlgorithms { get; private set; }

		/// <summary>
		/// Gets the message authentication code algorithms used in the client-to-server direction.
		/// </summary>
		/// <value>The identifiers of the message authentication code algorithms used for the calculation of message authentication code in the client-to-server direction.</value>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// Gets the message authentication code algorithms used in the server-to-client direction.
		/// </summary>
		/// <value>The identifiers of the message authentication code algorithms used for the calculation of message authentication code in the server-to-client direction.</value>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// Gets the public key algorithms used by the server.
		/// </summary>
		/// <value>The identifiers of the public key algorithms used by the server.</value>
		public string[] ServerHostKeyAlgorithms { get; private set; }
	}
}
