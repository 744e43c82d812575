using System;

namespace Rebex.Net {
	/// <summary>
	/// Provides access to SSH entity (server or client) information.
	/// </summary>
	[Serializable]
	public abstract class SshEntityInfo {
		/// <summary>
		/// All eight lists are set by the derived constructors; until then each is null.
		/// </summary>
		string[] _compressionAlgorithmsClientToServer;
		string[] _compressionAlgorithmsServerToClient;
		string[] _encryptionAlgorithmsClientToServer;
		string[] _encryptionAlgorithmsServerToClient;
		string[] _keyExchangeAlgorithms;
		string[] _macAlgorithmsClientToServer;
		string[] _macAlgorithmsServerToClient;
		string[] _serverHostKeyAlgorithms;

		// constructor
		internal SshEntityInfo() {
		}

		/// <summary>
		/// Gets the list of compression algorithms available on the client to server direction.
		/// </summary>
		public string[] CompressionAlgorithmsClientToServer {
			// The stored array itself is returned, so a caller that modifies its elements changes
			// what this instance reports.
			get { return _compressionAlgorithmsClientToServer; }
			internal set { _compressionAlgorithmsClientToServer = value; }
		}

		/// <summary>
		/// Gets the list of compression algorithms available on the server to client direction.
		/// </summary>
		public string[] CompressionAlgorithmsServerToClient {
			get { return _compressionAlgorithmsServerToClient; }
			internal set { _compressionAlgorithmsServerToClient = value; }
		}

		/// <summary>
		/// Gets the list of encryption algorithms available on the client to server direction.
		/// </summary>
		public string[] EncryptionAlgorithmsClientToServer {
			get { return _encryptionAlgorithmsClientToServer; }
			internal set { _encryptionAlgorithmsClientToServer = value; }
		}

		/// <summary>
		/// Gets the list of encryption algorithms available on the server to client direction.
		/// </summary>
		public string[] EncryptionAlgorithmsServerToClient {
			get { return _encryptionAlgorithmsServerToClient; }
			internal set { _encryptionAlgorithmsServerToClient = value; }
		}

		/// <summary>
		/// Gets the list of key exchange algorithms available.
		/// </summary>
		public string[] KeyExchangeAlgorithms {
			get { return _keyExchangeAlgorithms; }
			internal set { _keyExchangeAlgorithms = value; }
		}

		/// <summary>
		/// Gets the list of MAC algorithms available on the client to server direction.
		/// </summary>
		public string[] MacAlgorithmsClientToServer {
			get { return _macAlgorithmsClientToServer; }
			internal set { _macAlgorithmsClientToServer = value; }
		}

		/// <summary>
		/// Gets the list of MAC algorithms available on the server to client direction.
		/// </summary>
		public string[] MacAlgorithmsServerToClient {
			get { return _macAlgorithmsServerToClient; }
			internal set { _macAlgorithmsServerToClient = value; }
		}

		/// <summary>
		/// Gets the list of the server host key algorithms available.
		/// </summary>
		public string[] ServerHostKeyAlgorithms {
			get { return _serverHostKeyAlgorithms; }
			internal set { _serverHostKeyAlgorithms = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the server supports the Key Exchange Extension Negotiation mechanism defined by IETF RFC 8308.
		/// </summary>
		public bool SupportsExtensionNegotiation {
			// Indicates support only if the key exchange list holds the exact name "ext-info-s";
			// matching is case-sensitive and whole-name. A null list makes Array.IndexOf throw
			// rather than return false.
			get { return Array.IndexOf(KeyExchangeAlgorithms, "ext-info-s") >= 0; }
		}

		/// <summary>
		/// Gets a value indicating whether the server supports the strict key exchange mode defined by 'kex-strict-s-v00@openssh.com' extension.
		/// </summary>
		public bool SupportsStrictKeyExchange {
			// The strict-mode marker travels as a pseudo algorithm in the key exchange list, so it
			// is found there and not in any extension data. As above, a null list makes this
			// throw.
			get { return Array.IndexOf(KeyExchangeAlgorithms, "kex-strict-s-v00@openssh.com") >= 0; }
		}
	}
}
