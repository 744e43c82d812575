namespace gseug
{
	/// <summary>
	/// Encapsulates newly started SSH algorithm negotiation proposals.
	/// </summary>
	public class SshAlgorithmProposals
	{
		/// <summary>
		/// Client-to-server and server-to-client lists are kept apart because SSH negotiates each
		/// direction on its own, and the two directions may end up with different algorithms.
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
		/// Unlike the other constructor, this one stores the given arrays as they are, without
		/// copying, so the caller and this object share them. Null arguments are not checked and
		/// are kept as null.
		/// </summary>
		internal SshAlgorithmProposals(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// The constructor parameter is named kexAlgorithms, but it fills
			// KeyExchangeAlgorithms. Parameters follow the order key exchange, host key,
			// encryption, integrity check, then compression, each client-to-server first, so two
			// neighbouring arguments that are swapped still compile.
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
		/// Each array is cloned, so later changes to the source settings' arrays do not alter these
		/// proposals, and changes made through this object's arrays do not reach the source.
		/// </summary>
		internal SshAlgorithmProposals(ahfne source)
		{
			this.CompressionClientToServer = (string[])source.awzih.Clone();
			this.CompressionServerToClient = (string[])source.tgrwq.Clone();
			this.EncryptionClientToServer = (string[])source.wikfs.Clone();
			this.EncryptionServerToClient = (string[])source.qrjue.Clone();
			this.KeyExchangeAlgorithms = (string[])source.plaxc.Clone();
			this.MacClientToServer = (string[])source.olfwa.Clone();
			this.MacServerToClient = (string[])source.grlnd.Clone();
			this.ServerHostKeyAlgorithms = (string[])source.qpiwx.Clone();
		}

		/// <summary>
		/// Currently proposed compression algorithms from client to server connection sense.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] CompressionClientToServer
		{
			// The getter returns the stored array itself, not a copy, so a caller that edits its
			// elements changes what this object holds.
			get
			{
				return this.compressionClientToServer;
			}

			// The setter is private, so after construction a property cannot be pointed at another
			// array, although the elements of the current array can still be changed.
			private set
			{
				this.compressionClientToServer = value;
			}
		}

		/// <summary>
		/// Currently proposed compression algorithms from server to client connection sense.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] CompressionServerToClient
		{
			get
			{
				return this.compressionServerToClient;
			}

			private set
			{
				this.compressionServerToClient = value;
			}
		}

		/// <summary>
		/// Currently proposed encryption algorithms from client to server connection sense.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] EncryptionClientToServer
		{
			get
			{
				return this.encryptionClientToServer;
			}

			private set
			{
				this.encryptionClientToServer = value;
			}
		}

		/// <summary>
		/// Currently proposed encryption algorithms from server to client connection sense.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] EncryptionServerToClient
		{
			get
			{
				return this.encryptionServerToClient;
			}

			private set
			{
				this.encryptionServerToClient = value;
			}
		}

		/// <summary>
		/// Currently proposed key-exchange algorithms.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] KeyExchangeAlgorithms
		{
			get
			{
				return this.keyExchangeAlgorithms;
			}

			private set
			{
				this.keyExchangeAlgorithms = value;
			}
		}

		/// <summary>
		/// Currently proposed data integrity check algorithms from client to server connection sense.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] MacClientToServer
		{
			get
			{
				return this.macClientToServer;
			}

			private set
			{
				this.macClientToServer = value;
			}
		}

		/// <summary>
		/// Currently proposed data integrity check algorithms from server to client connection sense.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] MacServerToClient
		{
			get
			{
				return this.macServerToClient;
			}

			private set
			{
				this.macServerToClient = value;
			}
		}

		/// <summary>
		/// Currently proposed server host key/signing algorithms.
		/// </summary>
		/// <remarks>
		/// Only newly started SSH algorithm negotiations have proposals for this property.
		/// </remarks>
		public string[] ServerHostKeyAlgorithms
		{
			get
			{
				return this.serverHostKeyAlgorithms;
			}

			private set
			{
				this.serverHostKeyAlgorithms = value;
			}
		}
	}
}
