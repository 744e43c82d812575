using System;

namespace Rebex.Net
{
	/// <summary>
	/// Information about cryptographic algorithms supported by a server.
	/// </summary>
	[Serializable]
	public class SshServerCapabilities
	{
		/// <summary>
		/// Unlike the message-based constructor, this one stores the given arrays as they are,
		/// without copying, so the caller must not modify them afterwards if the capabilities are
		/// to stay fixed.
		/// </summary>
		internal SshServerCapabilities(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			KexAlgorithms = kexAlgorithms;
			ServerHostKeyAlgorithms = serverHostKeyAlgorithms;

			// Ciphers, message authentication and compression are negotiated separately for each
			// direction, so the two lists of a pair may differ.
			EncryptionClientToServer = encryptionClientToServer;
			EncryptionServerToClient = encryptionServerToClient;

			MacClientToServer = macClientToServer;
			MacServerToClient = macServerToClient;

			CompressionClientToServer = compressionClientToServer;
			CompressionServerToClient = compressionServerToClient;
		}

		internal SshServerCapabilities(SshKexInitMessage kexInitMessage)
		{
			// Each list is cloned so that later changes to the negotiation message's arrays cannot
			// alter what callers see here. A null list in the message would make Clone throw, so
			// every list must be present.
			CompressionClientToServer = (string[]) kexInitMessage.CompressionClientToServer.Clone();
			CompressionServerToClient = (string[]) kexInitMessage.CompressionServerToClient.Clone();
			EncryptionClientToServer = (string[]) kexInitMessage.EncryptionClientToServer.Clone();
			EncryptionServerToClient = (string[]) kexInitMessage.EncryptionServerToClient.Clone();
			// Lists keep the server's order, which in the negotiation message is its order of
			// preference, most preferred first.
			KexAlgorithms = (string[]) kexInitMessage.KexAlgorithms.Clone();
			MacClientToServer = (string[]) kexInitMessage.MacClientToServer.Clone();
			MacServerToClient = (string[]) kexInitMessage.MacServerToClient.Clone();
			ServerHostKeyAlgorithms = (string[]) kexInitMessage.ServerHostKeyAlgorithms.Clone();
		}

		private string[] _compressionClientToServer;
		/// <summary>
		/// Compression methods supported by the server (client to server)
		/// </summary>
		public string[] CompressionClientToServer
		{
			get
			{
				// The stored array itself is returned, so a caller that writes into it changes
				// what every later reader of this property sees.
				return _compressionClientToServer;
			}
			// Setters are private so the lists can only be assigned by the constructors; the array
			// contents are not protected.
			private set
			{
				_compressionClientToServer = value;
			}
		}

		private string[] _compressionServerToClient;
		/// <summary>
		/// Compression methods supported by the server (server to client)
		/// </summary>
		public string[] CompressionServerToClient
		{
			get
			{
				return _compressionServerToClient;
			}
			private set
			{
				_compressionServerToClient = value;
			}
		}

		private string[] _encryptionClientToServer;
		/// <summary>
		/// Ciphers supported by the server (client to server)
		/// </summary>
		public string[] EncryptionClientToServer
		{
			get
			{
				return _encryptionClientToServer;
			}
			private set
			{
				_encryptionClientToServer = value;
			}
		}

		private string[] _encryptionServerToClient;
		/// <summary>
		/// Ciphers supported by the server (server to client)
		/// </summary>
		public string[] EncryptionServerToClient
		{
			get
			{
				return _encryptionServerToClient;
			}
			private set
			{
				_encryptionServerToClient = value;
			}
		}

		private string[] _kexAlgorithms;
		/// <summary>
		/// Key exchange algorithms supported by the server
		/// </summary>
		public string[] KexAlgorithms
		{
			get
			{
				return _kexAlgorithms;
			}
			private set
			{
				_kexAlgorithms = value;
			}
		}

		private string[] _macClientToServer;
		/// <summary>
		/// MACs supported by the server (client to server)
		/// </summary>
		public string[] MacClientToServer
		{
			get
			{
				return _macClientToServer;
			}
			private set
			{
				_macClientToServer = value;
			}
		}

		private string[] _macServerToClient;
		/// <summary>
		/// MACs supported by the server (server to client)
		/// </summary>
		public string[] MacServerToClient
		{
			get
			{
				return _macServerToClient;
			}
			private set
			{
				_macServerToClient = value;
			}
		}

		private string[] _serverHostKeyAlgorithms;
		/// <summary>
		/// Methods of host key authentication supported by the server
		/// </summary>
		public string[] ServerHostKeyAlgorithms
		{
			get
			{
				return _serverHostKeyAlgorithms;
			}
			private set
			{
				_serverHostKeyAlgorithms = value;
			}
		}
	}
}
