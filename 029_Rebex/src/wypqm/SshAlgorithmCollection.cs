using System;

namespace wypqm {

	#region AlgorithmCollection

	/// <summary>
	/// Contains the lists of algorithms used for negotiation.
	/// </summary>
	[Serializable]
	public class SshAlgorithmCollection {
		#region Lifecycle

		/// <summary>
		/// Stores the given arrays as they are, without copying, so changes a caller makes to them
		/// afterwards are visible through the properties. Null arrays are accepted and returned
		/// unchanged.
		/// </summary>
		internal SshAlgorithmCollection( string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer, string[] encryptionServerToClient,
			string[] macClientToServer, string[] macServerToClient,
			string[] compressionClientToServer, string[] compressionServerToClient
		) {
			// Client-to-server and server-to-client lists are kept separately for encryption, MAC
			// and compression, so each direction can hold a different list.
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
		/// Copies each list out of the key exchange context, so later changes to the context arrays
		/// never show up in this collection. Clone is shallow, which is enough because strings are
		/// immutable. A null list in the context throws NullReferenceException here.
		/// </summary>
		internal SshAlgorithmCollection( SshExchangeContext context ) {
			this.compressionClientToServer = (string[])context.CompAlgsClientToServer.Clone();
			this.compressionServerToClient = (string[])context.CompAlgsServerToClient.Clone();
			this.encryptionClientToServer = (string[])context.EncAlgsClientToServer.Clone();
			this.encryptionServerToClient = (string[])context.EncAlgsServerToClient.Clone();
			this.keyExchangeAlgorithms = (string[])context.KexAlgs.Clone();
			this.macClientToServer = (string[])context.MacAlgsClientToServer.Clone();
			this.macServerToClient = (string[])context.MacAlgsServerToClient.Clone();
			this.serverHostKeyAlgorithms = (string[])context.PubKeyAlgs.Clone();
		}

		#endregion

		/// <summary>
		/// Each list keeps the order it was given or copied in; the order is not changed anywhere
		/// in this class.
		/// </summary>
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] keyExchangeAlgorithms;
		private string[] serverHostKeyAlgorithms;

		/// <summary>
		/// Compression algorithms for traffic from client to host.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] CompressionClientToServer {
			// Returns the stored array itself, not a copy, so a caller that writes into it changes
			// this collection. The other getters behave the same way.
			get { return this.compressionClientToServer; }
			// Only code inside this class can replace the array; the constructors assign the
			// fields directly instead.
			private set { this.compressionClientToServer = value; }
		}

		/// <summary>
		/// Compression algorithms for traffic from host to client.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] CompressionServerToClient {
			get { return this.compressionServerToClient; }
			private set { this.compressionServerToClient = value; }
		}

		/// <summary>
		/// Encryption algorithms for traffic from client to host.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] EncryptionClientToServer {
			get { return this.encryptionClientToServer; }
			private set { this.encryptionClientToServer = value; }
		}

		/// <summary>
		/// Encryption algorithms for traffic from host to client.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] EncryptionServerToClient {
			get { return this.encryptionServerToClient; }
			private set { this.encryptionServerToClient = value; }
		}

		/// <summary>
		/// MAC algorithms for traffic from client to host.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] MacClientToServer {
			get { return this.macClientToServer; }
			private set { this.macClientToServer = value; }
		}

		/// <summary>
		/// MAC algorithms for traffic from host to client.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] MacServerToClient {
			get { return this.macServerToClient; }
			private set { this.macServerToClient = value; }
		}

		/// <summary>
		/// Key exchange algorithms.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] KeyExchangeAlgorithms {
			get { return this.keyExchangeAlgorithms; }
			private set { this.keyExchangeAlgorithms = value; }
		}

		/// <summary>
		/// Server host key algorithms.
		/// </summary>
		/// <value>
		/// List of algorithm names.
		/// </value>
		public string[] ServerHostKeyAlgorithms {
			get { return this.serverHostKeyAlgorithms; }
			private set { this.serverHostKeyAlgorithms = value; }
		}
	}

	#endregion

}
