using System;
using Rebex.Net.Servers;

namespace Rebex.Net
{
	/// <summary>
	/// Class that contains client's current ECMs.
	/// </summary>
	[Serializable]
	public class AlgorithmCollection
	{
		/// <summary>
		/// Each field holds an ordered list of algorithm names for one negotiation category. In the
		/// secure-shell protocol the order gives preference, with the first name most preferred.
		/// </summary>
		string[] clientKeyExchangeAlgorithms;
		string[] clientCompressionClientToServer;
		string[] clientCompressionServerToClient;
		string[] clientEncryptionClientToServer;
		string[] clientEncryptionServerToClient;
		string[] clientMacClientToServer;
		string[] clientMacServerToClient;
		string[] clientPublicKeyAlgorithms;

		/// <summary>
		/// Stores the given arrays as they are, without copying, so the caller and this collection
		/// share them. Null arrays are kept as null.
		/// </summary>
		internal AlgorithmCollection(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, 
			string[] encryptionClientToServer, string[] encryptionServerToClient,
			string[] macClientToServer, string[] macServerToClient,
			string[] compressionClientToServer, string[] compressionServerToClient)
		{
			KeyExchangeAlgorithms = kexAlgorithms;
			ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			EncryptionClientToServer = encryptionClientToServer;
			EncryptionServerToClient = encryptionServerToClient;
			MacClientToServer = macClientToServer;
			MacServerToClient = macServerToClient;
			CompressionClientToServer = compressionClientToServer;
			CompressionServerToClient = compressionServerToClient;
		}

		internal AlgorithmCollection(SshKeyExchangeInitMessage tki)
		{
			// Each array is cloned so that later changes to the offer message's arrays do not
			// alter this collection, and changes made through this collection do not reach the
			// message. A null list in the message throws here.
			clientCompressionClientToServer = (string[])tki.CompressionAlgClientToServer.Clone();
			clientCompressionServerToClient = (string[])tki.CompressionAlgServerToClient.Clone();
			clientEncryptionClientToServer = (string[])tki.EncryptionAlgClientToServer.Clone();
			clientEncryptionServerToClient = (string[])tki.EncryptionAlgServerToClient.Clone();
			clientKeyExchangeAlgorithms = (string[])tki.KeyExchangeAlgorithms.Clone();
			clientMacClientToServer = (string[])tki.MacAlgorithmClientToServer.Clone();
			clientMacServerToClient = (string[])tki.MacAlgorithmServerToClient.Clone();
			clientPublicKeyAlgorithms = (string[])tki.ServerHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// Compression alogithms for data sent from client to server.
		/// </summary>
		public string[] CompressionClientToServer
		{
			// The getters return the stored array itself, so a caller can change its elements in
			// place even though the setters are private.
			get { return clientCompressionClientToServer; }
			private set { clientCompressionClientToServer = value; }
		}

		/// <summary>
		/// Compression alogithms for data sent from server to client.
		/// </summary>
		public string[] CompressionServerToClient
		{
			get { return clientCompressionServerToClient; }
			private set { clientCompressionServerToClient = value; }
		}

		/// <summary>
		/// Encryption algorithms for data sent from client to server.
		/// </summary>
		public string[] EncryptionClientToServer
		{
			get { return clientEncryptionClientToServer; }
			private set { clientEncryptionClientToServer = value; }
		}

		/// <summary>
		/// Encryption algorithms for data sent from server to client.
		/// </summary>
		public string[] EncryptionServerToClient
		{
			get { return clientEncryptionServerToClient; }
			private set { clientEncryptionServerToClient = value; }
		}

		/// <summary>
		/// Key exchange algorithms.
		/// </summary>
		public string[] KeyExchangeAlgorithms
		{
			get { return clientKeyExchangeAlgorithms; }
			private set { clientKeyExchangeAlgorithms = value; }
		}

		/// <summary>
		/// Mac algorithms for data sent from client to server.
		/// </summary>
		public string[] MacClientToServer
		{
			get { return clientMacClientToServer; }
			private set { clientMacClientToServer = value; }
		}

		/// <summary>
		/// Mac algorithms for data sent from server to client.
		/// </summary>
		public string[] MacServerToClient
		{
			get { return clientMacServerToClient; }
			private set { clientMacServerToClient = value; }
		}

		/// <summary>
		/// Key host server algorithms.
		/// </summary>
		public string[] ServerHostKeyAlgorithms
		{
			// This property is backed by the public key field. It always mirrors the host key
			// algorithm list from either constructor.
			get { return clientPublicKeyAlgorithms; }
			private set { clientPublicKeyAlgorithms = value; }
		}
	}
}
