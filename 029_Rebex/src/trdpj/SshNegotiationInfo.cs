using System;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using trdpj;
using trdpj.xkiru;
using trdpj.ztqsp;

namespace trdpj
{
	/// <summary>
	/// Provides information about the negotiation of the connection.
	/// </summary>
	[Serializable]
	public class SshNegotiationInfo
	{
		/// <summary>
		/// Each of the eight lists is set only from a constructor. The setters are private, and no
		/// other code shown writes these fields.
		/// </summary>
		string[] compressionAlgorithmsClientToServer;

		string[] compressionAlgorithmsServerToClient;

		string[] encryptionAlgorithmsClientToServer;

		string[] encryptionAlgorithmsServerToClient;

		string[] keyExchangeAlgorithms;

		string[] macAlgorithmsClientToServer;

		string[] macAlgorithmsServerToClient;

		string[] serverHostKeyAlgorithms;

		/// <summary>
		/// Gets the list of compression algorithms for the client to server direction.
		/// </summary>
		public string[] CompressionAlgorithmsClientToServer
		{
			// Returns the stored array itself, not a copy. A caller who changes an element changes
			// it for every other reader of this instance.
			get
			{
				return compressionAlgorithmsClientToServer;
			}
			private set
			{
				compressionAlgorithmsClientToServer = value;
			}
		}

		/// <summary>
		/// Gets the list of compression algorithms for the server to client direction.
		/// </summary>
		public string[] CompressionAlgorithmsServerToClient
		{
			get
			{
				return compressionAlgorithmsServerToClient;
			}
			private set
			{
				compressionAlgorithmsServerToClient = value;
			}
		}

		/// <summary>
		/// Gets the list of encryption algorithms for the client to server direction.
		/// </summary>
		public string[] EncryptionAlgorithmsClientToServer
		{
			get
			{
				return encryptionAlgorithmsClientToServer;
			}
			private set
			{
				encryptionAlgorithmsClientToServer = value;
			}
		}

		/// <summary>
		/// Gets the list of encryption algorithms for the server to client direction.
		/// </summary>
		public string[] EncryptionAlgorithmsServerToClient
		{
			get
			{
				return encryptionAlgorithmsServerToClient;
			}
			private set
			{
				encryptionAlgorithmsServerToClient = value;
			}
		}

		/// <summary>
		/// Gets the list of key exchange algorithms.
		/// </summary>
		public string[] KeyExchangeAlgorithms
		{
			get
			{
				return keyExchangeAlgorithms;
			}
			private set
			{
				keyExchangeAlgorithms = value;
			}
		}

		/// <summary>
		/// Gets the list of message authentication algorithms for the client to server direction.
		/// </summary>
		public string[] MacAlgorithmsClientToServer
		{
			get
			{
				return macAlgorithmsClientToServer;
			}
			private set
			{
				macAlgorithmsClientToServer = value;
			}
		}

		/// <summary>
		/// Gets the list of message authentication algorithms for the server to client direction.
		/// </summary>
		public string[] MacAlgorithmsServerToClient
		{
			get
			{
				return macAlgorithmsServerToClient;
			}
			private set
			{
				macAlgorithmsServerToClient = value;
			}
		}

		/// <summary>
		/// Gets the list of server host key algorithms.
		/// </summary>
		public string[] ServerHostKeyAlgorithms
		{
			get
			{
				return serverHostKeyAlgorithms;
			}
			private set
			{
				serverHostKeyAlgorithms = value;
			}
		}

		/// <summary>
		/// Stores the caller's arrays as they are, with no copy. A null or empty list is kept as
		/// given, so later changes to a passed array show through the properties.
		/// </summary>
		internal SshNegotiationInfo(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// The parameter serverHostKeyAlgorithms hides the field of the same name. The value
			// reaches the field through the property setter.
			KeyExchangeAlgorithms = kexAlgorithms;
			ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			EncryptionAlgorithmsClientToServer = encryptionClientToServer;
			EncryptionAlgorithmsServerToClient = encryptionServerToClient;
			MacAlgorithmsClientToServer = macClientToServer;
			MacAlgorithmsServerToClient = macServerToClient;
			CompressionAlgorithmsClientToServer = compressionClientToServer;
			CompressionAlgorithmsServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Each list is cloned so that later changes to the source arrays are not seen here.
		/// Array.Clone is shallow, but strings are immutable, so each copy stands on its own. A
		/// null list in the source throws NullReferenceException before the object is built.
		/// </summary>
		internal SshNegotiationInfo(filzq source)
		{
			CompressionAlgorithmsClientToServer = (string[])source.fikhi.Clone();
			CompressionAlgorithmsServerToClient = (string[])source.kgogj.Clone();
			EncryptionAlgorithmsClientToServer = (string[])source.fkrdj.Clone();
			EncryptionAlgorithmsServerToClient = (string[])source.ooodx.Clone();
			KeyExchangeAlgorithms = (string[])source.cppkd.Clone();
			MacAlgorithmsClientToServer = (string[])source.nnkst.Clone();
			MacAlgorithmsServerToClient = (string[])source.jqjyk.Clone();
			ServerHostKeyAlgorithms = (string[])source.fapdo.Clone();
		}
	}
}
