#nullable enable

namespace hpcqy
{
	/// <summary>
	/// SSH server algorithms.
	/// </summary>
	public class SshServerAlgorithms
	{
		private string[]? compressionClientToServerValue;
		private string[]? compressionServerToClientValue;
		private string[]? encryptionClientToServerValue;
		private string[]? encryptionServerToClientValue;
		private string[]? kexAlgorithmsValue;
		private string[]? macClientToServerValue;
		private string[]? macServerToClientValue;
		private string[]? serverHostKeyAlgorithmsValue;

		/// <devdoc>Internal use only.</devdoc>
		internal SshServerAlgorithms(string[]? kexAlgorithms, string[]? serverHostKeyAlgorithms,
			string[]? encryptionClientToServer, string[]? encryptionServerToClient,
			string[]? macClientToServer, string[]? macServerToClient,
			string[]? compressionClientToServer, string[]? compressionServerToClient)
		{
			// The arrays are kept as given, not copied, so later changes a caller makes to one of
			// them show through these properties. Any argument may be null.
			this.KexAlgorithms = kexAlgorithms;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		}

		/// <devdoc>Internal use only.</devdoc>
		internal SshServerAlgorithms(nzvjz source)
		{
			// Assignment order differs from the other constructor. Each setter writes only its own
			// field, so the order has no effect.
			this.CompressionClientToServer = (string[]?)source.rlcga.Clone();
			this.CompressionServerToClient = (string[]?)source.gzyey.Clone();
			this.EncryptionClientToServer = (string[]?)source.qivmf.Clone();
			this.EncryptionServerToClient = (string[]?)source.cxpsf.Clone();
			// Each stored list is the object returned by Clone() on the matching source field, not
			// that field itself.
			this.KexAlgorithms = (string[]?)source.uccwr.Clone();
			this.MacClientToServer = (string[]?)source.uptbm.Clone();
			this.MacServerToClient = (string[]?)source.ekoic.Clone();
			this.ServerHostKeyAlgorithms = (string[]?)source.fiscf.Clone();
		}

		/// <summary>
		/// Gets list of supported compression methods from client to server.
		/// </summary>
		public string[]? CompressionClientToServer
		{
			get
			{
				// This returns the stored array itself, as do the other getters. A caller can
				// change its elements even though the property reference cannot be replaced from
				// outside.
				return this.compressionClientToServerValue;
			}
			// Only the constructors call the private setters, so each list reference stays fixed
			// once the instance is built.
			private set
			{
				this.compressionClientToServerValue = value;
			}
		}

		/// <summary>
		/// Gets list of supported compression methods from server to client.
		/// </summary>
		public string[]? CompressionServerToClient
		{
			get
			{
				return this.compressionServerToClientValue;
			}
			private set
			{
				this.compressionServerToClientValue = value;
			}
		}

		/// <summary>
		/// Gets list of supported encryption ciphers from client to server.
		/// </summary>
		public string[]? EncryptionClientToServer
		{
			get
			{
				return this.encryptionClientToServerValue;
			}
			private set
			{
				this.encryptionClientToServerValue = value;
			}
		}

		/// <summary>
		/// Gets list of supported encryption ciphers from server to client.
		/// </summary>
		public string[]? EncryptionServerToClient
		{
			get
			{
				return this.encryptionServerToClientValue;
			}
			private set
			{
				this.encryptionServerToClientValue = value;
			}
		}

		/// <summary>
		/// Gets list of supported KEX algorithms.
		/// </summary>
		public string[]? KexAlgorithms
		{
			get
			{
				return this.kexAlgorithmsValue;
			}
			private set
			{
				this.kexAlgorithmsValue = value;
			}
		}

		/// <summary>
		/// Gets list of supported MAC algorithms from client to server.
		/// </summary>
		public string[]? MacClientToServer
		{
			get
			{
				return this.macClientToServerValue;
			}
			private set
			{
				this.macClientToServerValue = value;
			}
		}

		/// <summary>
		/// Gets list of supported MAC algorithms from server to client.
		/// </summary>
		public string[]? MacServerToClient
		{
			get
			{
				return this.macServerToClientValue;
			}
			private set
			{
				this.macServerToClientValue = value;
			}
		}

		/// <summary>
		/// Gets list of supported host-key algorithms.
		/// </summary>
		public string[]? ServerHostKeyAlgorithms
		{
			get
			{
				return this.serverHostKeyAlgorithmsValue;
			}
			private set
			{
				this.serverHostKeyAlgorithmsValue = value;
			}
		}
	}
}
