namespace Rebex.Net {
	/// <summary>
	/// SSH methods proposal.
	/// </summary>
	/// <remarks>
	/// <para>On the client side this class contains proposed set of methods which the client will offer
	/// to the SSH server while negotiating the connection.</para>
	/// </remarks>
	public class SshMethodsProposal {
		/// <summary>
		/// Algorithms are held per direction, client-to-server and server-to-client, because the
		/// two directions are negotiated separately. The two arrays of a pair may differ.
		/// </summary>
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] keyExchangeAlgorithms;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] serverHostKeyAlgorithms;
		// key-exchange algorithm offered to server
		/// <summary>
		/// Key-exchange methods proposal.
		/// </summary>
		public string[] KeyExchangeAlgorithms {
			// The getter returns the stored array itself, not a copy. An element written through
			// it changes this proposal in place, even though the setter is private.
			get {
				return keyExchangeAlgorithms;
			}
			private set {
				keyExchangeAlgorithms = value;
			}
		}

		// mac algorithm used client -> server
		/// <summary>
		/// Client-to-server MAC methods proposal.
		/// </summary>
		public string[] MacClientToServer {
			get {
				return macClientToServer;
			}
			private set {
				macClientToServer = value;
			}
		}

		// mac algorithm used server -> client
		/// <summary>
		/// Server-to-client MAC methods proposal.
		/// </summary>
		public string[] MacServerToClient {
			get {
				return macServerToClient;
			}
			private set {
				macServerToClient = value;
			}
		}

		/// <summary>
		/// Server host key algorithms proposal.
		/// </summary>
		public string[] ServerHostKeyAlgorithms {
			get {
				return serverHostKeyAlgorithms;
			}
			private set {
				serverHostKeyAlgorithms = value;
			}
		}

		// constructor
		internal SshMethodsProposal(string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient) {
			// This constructor stores the caller's arrays as given, with no copy and no null
			// check. A caller that later edits an array it passed in also changes this proposal.
			this.keyExchangeAlgorithms = kexAlgorithms;
			this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.encryptionClientToServer = encryptionClientToServer;
			this.encryptionServerToClient = encryptionServerToClient;
			this.macClientToServer = macClientToServer;
			this.macServerToClient = macServerToClient;
			this.compressionClientToServer = compressionClientToServer;
			this.compressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Snapshot of a live transport's offered algorithm lists. Each array is cloned, so later
		/// changes to the transport's lists do not show up in this proposal, and changes to this
		/// copy never reach the transport.
		/// </summary>
		internal SshMethodsProposal(SshTransport transport) {
			this.compressionClientToServer = (string[])transport.compressionAlgorithmsClientToServer.Clone();
			this.compressionServerToClient = (string[])transport.compressionAlgorithmsServerToClient.Clone();
			this.encryptionClientToServer = (string[])transport.encryptionAlgorithmsClientToServer.Clone();
			this.encryptionServerToClient = (string[])transport.encryptionAlgorithmsServerToClient.Clone();
			this.keyExchangeAlgorithms = (string[])transport.keyExchangeAlgorithms.Clone();
			this.macClientToServer = (string[])transport.macAlgorithmsClientToServer.Clone();
			this.macServerToClient = (string[])transport.macAlgorithmsServerToClient.Clone();
			this.serverHostKeyAlgorithms = (string[])transport.serverHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// Compression methods proposal.
		/// </summary>
		public string[] CompressionClientToServer {
			// Order within each array is preserved as given. The clones in the transport
			// constructor keep the transport's order element by element.
			get {
				return compressionClientToServer;
			}
			private set {
				compressionClientToServer = value;
			}
		}

		/// <summary>
		/// Compression methods proposal.
		/// </summary>
		public string[] CompressionServerToClient {
			get {
				return compressionServerToClient;
			}
			private set {
				compressionServerToClient = value;
			}
		}

		/// <summary>
		/// Encryption methods proposal.
		/// </summary>
		public string[] EncryptionClientToServer {
			get {
				return encryptionClientToServer;
			}
			private set {
				encryptionClientToServer = value;
			}
		}

		/// <summary>
		/// Encryption methods proposal.
		/// </summary>
		public string[] EncryptionServerToClient {
			get {
				return encryptionServerToClient;
			}
			private set {
				encryptionServerToClient = value;
			}
		}
	}
}
