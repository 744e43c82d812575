using System;

namespace mhtpo {
	/// <summary>
	/// Determines algorithm preference in the key exchange process.
	/// </summary>
	[Serializable]
	public class KeyExchangePreferences {

		/// <summary>
		/// Each list is ordered with the most preferred algorithm first. During negotiation, order
		/// is the only thing that expresses preference, so sorting or deduplicating a list would
		/// change which algorithm gets chosen.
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
		/// (Client to server) Supported compression algorithms of specific category ordered by preference (most preferred first).
		/// </summary>
		public string[] CompressionClientToServer {
			// Returns the stored array itself, so a caller can reorder or replace entries in place
			// even though the setter is private. The same applies to every property below.
			get { return this.compressionClientToServer; }
			private set { this.compressionClientToServer = value; }
		}
		/// <summary>
		/// (Server to client) Supported compression algorithms of specific category ordered by preference (most preferred first).
		/// </summary>
		public string[] CompressionServerToClient {
			get { return this.compressionServerToClient; }
			private set { this.compressionServerToClient = value; }
		}
		/// <summary>
		/// (Client to server) Supported encryption algorithms of specific category ordered by preference (most preferred first).
		/// </summary>
		public string[] EncryptionClientToServer {
			get { return this.encryptionClientToServer; }
			private set { this.encryptionClientToServer = value; }
		}
		/// <summary>
		/// (Server to client) Supported encryption algorithms of specific category ordered by preference (most preferred first).
		/// </summary>
		public string[] EncryptionServerToClient {
			get { return this.encryptionServerToClient; }
			private set { this.encryptionServerToClient = value; }
		}
		/// <summary>
		/// Supported key exchange algorithms of specific category ordered by preference (most preferred first).
		/// </summary>
		public string[] KexAlgorithms {
			get { return this.kexAlgorithms; }
			private set { this.kexAlgorithms = value; }
		}
		/// <summary>
		/// (Client to server) Supported message authentication code algorithms of specific category ordered by preference (most preferred first).
		/// </summary>
		public string[] MacClientToServer {
			get { return this.macClientToServer; }
			private set { this.macClientToServer = value; }
		}
		/// <summary>
		/// (Server to client) Supported message authentication code algorithms of specific category ordered by preference (most preferred first).
		/// </summary>
		public string[] MacServerToClient {
			get { return this.macServerToClient; }
			private set { this.macServerToClient = value; }
		}
		/// <summary>
		/// Server host keys supported by the server ordered by preference (most preferred first).
		/// </summary>
		public string[] ServerHostKeyAlgorithms {
			get { return this.serverHostKeyAlgorithms; }
			private set { this.serverHostKeyAlgorithms = value; }
		}

	    /// <summary>
	    /// Keeps the caller's arrays as they are, with no copy and no null check. If the caller
	    /// changes an array after construction, this instance sees the change.
	    /// </summary>
	    internal KeyExchangePreferences(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
			// Assignment order has no effect. Each argument goes to its own property, with no
			// validation and nothing depending on another field.
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.KexAlgorithms = kexAlgorithms;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
		}

		/// <summary>
		/// Copies from the other parameter set by cloning each array, so later changes to the
		/// source's arrays do not reach this instance. Clone is shallow, but the string elements
		/// are immutable, so each list is fully independent. A null array in the source throws a
		/// NullReferenceException here.
		/// </summary>
		internal KeyExchangePreferences (zdmau source) {
			this.CompressionClientToServer = (string[])source.kqhyj.Clone();
			this.CompressionServerToClient =  (string[])source.krhoq.Clone();
			this.EncryptionClientToServer =  (string[])source.mcwmr.Clone();
			this.EncryptionServerToClient =  (string[])source.msccl.Clone();
			this.KexAlgorithms =  (string[])source.ehkxt.Clone();
			this.MacClientToServer =  (string[])source.rnvdh.Clone();
			this.MacServerToClient =  (string[])source.pqewf.Clone();
			this.ServerHostKeyAlgorithms = (string[])source.czyeo.Clone();
		}
	}
}
