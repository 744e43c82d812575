namespace Rebex.Net
{
	/// <summary>
	/// Represents a selection of SSH algorithms for each direction of a connection.
	/// </summary>
	public class AlgorithmSelection
	{
		string[] 
			compression_client_to_server,
			compression_server_to_client;

		string[]
			encryption_client_to_server,
			encryption_server_to_client;

		string[] 
			kex_algorithms,
			mac_client_to_server,
			mac_server_to_client,
			server_host_key_algorithms;

		/// <summary>
		/// Unlike the settings-based constructor, this one stores the given arrays themselves, not
		/// copies, so a caller that later edits one of them changes this selection too. Null lists
		/// are stored as they are and returned by the getters.
		/// </summary>
		internal AlgorithmSelection(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
		{
			kex_algorithms = kexAlgorithms;
			server_host_key_algorithms = serverHostKeyAlgorithms;
			encryption_client_to_server = encryptionClientToServer;
			encryption_server_to_client = encryptionServerToClient;
			mac_client_to_server = macClientToServer;
			mac_server_to_client = macServerToClient;
			compression_client_to_server = compressionClientToServer;
			compression_server_to_client = compressionServerToClient;
		}

		internal AlgorithmSelection(SshParameters parameters)
		{
			// Each list is cloned so later changes to the connection's settings do not alter this
			// selection. Clone is shallow, which suffices because strings are immutable. A null
			// list in the parameters throws NullReferenceException here, before the selection is
			// built.
			this.compression_client_to_server = (string[])parameters.client_to_server_compression_algorithms.Clone();
			this.compression_server_to_client = (string[])parameters.server_to_client_compression_algorithms.Clone();
			this.encryption_client_to_server  = (string[])parameters.client_to_server_cipher_algorithms.Clone();
			this.encryption_server_to_client  = (string[])parameters.server_to_client_cipher_algorithms.Clone();
			this.kex_algorithms               = (string[])parameters.kex_algorithms.Clone();
			this.mac_client_to_server         = (string[])parameters.client_to_server_mac_algorithms.Clone();
			this.mac_server_to_client         = (string[])parameters.server_to_client_mac_algorithms.Clone();
			// The host-key list is taken from the parameters' public key algorithms; the property
			// exposing it is PublicKeyAlgorithms.
			this.server_host_key_algorithms   = (string[])parameters.public_key_algorithms.Clone();
		    
		}

		/// <summary>
		/// Gets names of compression algorithms to be used for
		/// compressing SSH packets sent from client to server.
		/// </summary>
		public string[] CompressionAlgorithmsClientToServer
		{
			get
			{
				// The stored array is returned directly, as in every getter here, so element
				// changes made by a caller are visible through this selection.
				return this.compression_client_to_server;
			}
			private set
			{
				this.compression_client_to_server = value;
			}
		}

		/// <summary>
		/// Gets names of compression algorithms to be used for
		/// compressing SSH packets sent from server to client.
		/// </summary>
		public string[] CompressionAlgorithmsServerToClient
		{
			get
			{
				return this.compression_server_to_client;
			}
			private set
			{
				this.compression_server_to_client = value;
			}
		}

		/// <summary>
		/// Gets names of cipher algorithms to be used for encrypting
		/// SSH packets sent from client to server.
		/// </summary>
		public string[] EncryptionAlgorithmsClientToServer
		{
			get
			{
				return this.encryption_client_to_server;
			}
			private set
			{
				this.encryption_client_to_server = value;
			}
		}

		/// <summary>
		/// Gets names of cipher algorithms to be used for encrypting
		/// SSH packets sent from server to client.
		/// </summary>
		public string[] EncryptionAlgorithmsServerToClient
		{
			get
			{
				return this.encryption_server_to_client;
			}
			private set
			{
				this.encryption_server_to_client = value;
			}
		}

		/// <summary>
		/// Gets names of algorithms to be used for key exchange.
		/// </summary>
		public string[] KeyExchangeAlgorithms
		{
			get
			{
				return this.kex_algorithms;
			}
			private set
			{
				this.kex_algorithms = value;
			}
		}

		/// <summary>
		/// Gets names of MAC algorithms to be used for computing the integrity code
		/// of SSH packets sent from client to server.
		/// </summary>
		public string[] MacAlgorithmsClientToServer
		{
			get
			{
				return this.mac_client_to_server;
			}
			private set
			{
				this.mac_client_to_server = value;
			}
		}

		/// <summary>
		/// Gets names of MAC algorithms to be used for computing the integrity code
		/// of SSH packets sent from server to client.
		/// </summary>
		public string[] MacAlgorithmsServerToClient
		{
			get
			{
				return this.mac_server_to_client;
			}
			private set
			{
				this.mac_server_to_client = value;
			}
		}

		/// <summary>
		/// Gets names of algorithms to be used for host keys.
		/// </summary>
		public string[] PublicKeyAlgorithms
		{
			get
			{
				return this.server_host_key_algorithms;
			}
			private set
			{
				this.server_host_key_algorithms = value;
			}
		}
	}
}
