namespace Rebex.Net
{
	/// <summary>
	/// Represents list of intersected security algorithms supported by two connected SSH-enabled peers.
	/// </summary>
	public class NegotiatedSecurityAlgorithms
	{
		/// <summary>
		/// Each field holds the algorithm names both peers support for one purpose and direction.
		/// </summary>
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] kexAlgorithms;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] serverHostKeyAlgorithms;

		/// <summary>
		/// The parameters are in key-exchange, host key, encryption, MAC, compression order, with
		/// client-to-server before server-to-client. They are all string arrays, so swapping two of
		/// them at a call site still compiles but files the lists under the wrong properties.
		/// </summary>
		internal NegotiatedSecurityAlgorithms(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient
			)
		{
			// The arrays are kept by reference, not copied. Any later change the caller makes to
			// an array passed in here shows up through the matching property.
			this.kexAlgorithms = kexAlgorithms;
			this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.encryptionClientToServer = encryptionClientToServer;
			this.encryptionServerToClient = encryptionServerToClient;
			this.macClientToServer = macClientToServer;
			this.macServerToClient = macServerToClient;
			this.compressionClientToServer = compressionClientToServer;
			this.compressionServerToClient = compressionServerToClient;
		}

		internal NegotiatedSecurityAlgorithms(AlgorithmsPreferenceDto dto)
		{
			// Each preference array is cloned, so later changes to the stored preference set do
			// not reach this instance. A clone is shallow, which is enough because the elements
			// are immutable strings. Every array in the preference set must be non-null, or the
			// Clone call throws NullReferenceException.
			this.compressionClientToServer = (string[])dto.CompressionClientToServer.Clone();
			this.compressionServerToClient = (string[])dto.CompressionServerToClient.Clone();
			this.encryptionClientToServer = (string[])dto.EncryptionClientToServer.Clone();
			this.encryptionServerToClient = (string[])dto.EncryptionServerToClient.Clone();
			this.kexAlgorithms = (string[])dto.KexAlgorithms.Clone();
			this.macClientToServer = (string[])dto.MacClientToServer.Clone();
			this.macServerToClient = (string[])dto.MacServerToClient.Clone();
			this.serverHostKeyAlgorithms = (string[])dto.ServerHostKeyAlgorithms.Clone();
		}

		/// <summary>Supported compression for messages from client to server.</summary>
		public string[] CompressionClientToServer
		{
			// This returns the stored array itself, so a caller that writes into it changes what
			// this instance reports.
			get { return this.compressionClientToServer; }
			private set { this.compressionClientToServer = value; }
		}
		/// <summary>Supported compression for messages from server to client.</summary>
		public string[] CompressionServerToClient
		{
			get { return this.compressionServerToClient; }
			private set { this.compressionServerToClient = value; }
		}
		/// <summary>Supported encryption algorithms for messages from client to server.</summary>
		public string[] EncryptionClientToServer
		{
			get { return this.encryptionClientToServer; }
			private set { this.encryptionClientToServer = value; }
		}
		/// <summary>Supported encryption algorithms for messages form server to client.</summary>
		public string[] EncryptionServerToClient
		{
			get { return this.encryptionServerToClient; }
			private set { this.encryptionServerToClient = value; }
		}
		/// <summary>Supported key-exchange algorithms.</summary>
		public string[] KexAlgorithms
		{
			get { return this.kexAlgorithms; }
			private set { this.kexAlgorithms = value; }
		}
		/// <summary>Supported message authentication codes (MAC) algorithms for messages from client to server.</summary>
		public string[] MacClientToServer
		{
			get { return this.macClientToServer; }
			private set { this.macClientToServer = value; }
		}
		/// <summary>Supported message authentication codes (MAC) algorithms for messages from server to client.</summary>
		public string[] MacServerToClient
		{
			get { return this.macServerToClient; }
			private set { this.macServerToClient = value; }
		}
		/// <summary>Supported server host key algorithms.</summary>
		public string[] ServerHostKeyAlgorithms
		{
			get { return this.serverHostKeyAlgorithms; }
			private set { this.serverHostKeyAlgorithms = value; }
		}
	}
}
