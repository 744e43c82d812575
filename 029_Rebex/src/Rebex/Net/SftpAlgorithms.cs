using System;

namespace Rebex.Net
{
	/// <summary>
	/// Representation of SFTP server's supported algorithms.
	/// </summary>
	[Serializable]
	public class SftpAlgorithms
	{
		/// <summary>
		/// Each list is kept per direction because the two directions of a session are negotiated
		/// separately and may differ.
		/// </summary>
		string[] clientToServerCompression;
		string[] serverToClientCompression;
		string[] clientToServerEncryption;
		string[] serverToClientEncryption;
		string[] kexAlgorithms;
		string[] clientToServerMac;
		string[] serverToClientMac;
		string[] serverHostKeyAlgorithms;

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpAlgorithms"/> class.
		/// </summary>
		/// <param name="kexAlgorithms">The kex algorithms.</param>
		/// <param name="serverHostKeyAlgorithms">The server host key algorithms.</param>
		/// <param name="encryptionClientToServer">The encryption client to server.</param>
		/// <param name="encryptionServerToClient">The encryption server to client.</param>
		/// <param name="macClientToServer">The mac client to server.</param>
		/// <param name="macServerToClient">The mac server to client.</param>
		/// <param name="compressionClientToServer">The compression client to server.</param>
		/// <param name="compressionServerToClient">The compression server to client.</param>
		internal SftpAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer, string[] encryptionServerToClient,
			string[] macClientToServer, string[] macServerToClient,
			string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// The arrays are stored as given, without copying, so a caller that keeps a reference
			// sees its later edits reflected here. Null is accepted and is then returned by the
			// matching property.
			this.kexAlgorithms = kexAlgorithms;
			this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.clientToServerEncryption = encryptionClientToServer;
			this.serverToClientEncryption = encryptionServerToClient;
			this.clientToServerMac = macClientToServer;
			this.serverToClientMac = macServerToClient;
			this.clientToServerCompression = compressionClientToServer;
			this.serverToClientCompression = compressionServerToClient;
		}


		/// <summary>
		/// Builds the snapshot from the session properties. The plain property always maps to
		/// client to server, and the matching Inverse property maps to server to client.
		/// </summary>
		internal SftpAlgorithms(Protocol.Properties sessionProperties)
		{
			// Each array is cloned so that later changes to the session's lists do not show up in
			// this snapshot. A shallow copy is enough because strings are immutable. A null list
			// in the session properties throws NullReferenceException here.
			this.clientToServerCompression = (string[])sessionProperties.SupportedCompression.Clone();
			this.serverToClientCompression = (string[])sessionProperties.SupportedCompressionInverse.Clone();
			this.clientToServerEncryption = (string[])sessionProperties.SupportedEncryption.Clone();
			this.serverToClientEncryption = (string[])sessionProperties.SupportedEncryptionInverse.Clone();
			// The key exchange and host key lists have no Inverse counterpart because they apply
			// to both directions.
			this.kexAlgorithms = (string[])sessionProperties.SupportedKex.Clone();
			this.clientToServerMac = (string[])sessionProperties.SupportedMac.Clone();
			this.serverToClientMac = (string[])sessionProperties.SupportedMacInverse.Clone();
			this.serverHostKeyAlgorithms = (string[])sessionProperties.SupportedPublicKeyAlgorithms.Clone();
		}


		/// <summary>
		/// Gets the supported client to server compression algorithms.
		/// </summary>
		/// <value>The client to server compression algorithms.</value>
		public string[] ClientToServerCompression
		{
			// Returns the stored array itself, not a copy.
			get { return clientToServerCompression; }
			private set { clientToServerCompression = value; }
		}

		/// <summary>
		/// Gets the supported server to client compression algorithms.
		/// </summary>
		/// <value>The server to client compression algorithms.</value>
		public string[] ServerToClientCompression
		{
			get { return serverToClientCompression; }
			private set { serverToClientCompression = value; }
		}

		/// <summary>
		/// Gets the supported client to server encryption algorithms.
		/// </summary>
		/// <value>The client to server encryption algorithms.</value>
		public string[] ClientToServerEncryption
		{
			get { return clientToServerEncryption; }
			private set { clientToServerEncryption = value; }
		}

		/// <summary>
		/// Gets the supported server to client encryption algorithms.
		/// </summary>
		/// <value>The server to client encryption algorithms.</value>
		public string[] ServerToClientEncryption
		{
			get { return serverToClientEncryption; }
			private set { serverToClientEncryption = value; }
		}

		/// <summary>
		/// Gets the supported key exchange algorithms.
		/// </summary>
		/// <value>The key exchange algorithms.</value>
		public string[] KexAlgorithms
		{
			// Returns the stored array itself. The order of the names is whatever order the source
			// list had.
			get { return kexAlgorithms; }
			private set { kexAlgorithms = value; }
		}

		/// <summary>
		/// Gets the supported client to server MAC algorithms.
		/// </summary>
		/// <value>The client to server MAC algorithms.</value>
		public string[] ClientToServerMac
		{
			get { return clientToServerMac; }
			private set { clientToServerMac = value; }
		}

		/// <summary>
		/// Gets the supported server to client MAC algorithms.
		/// </summary>
		/// <value>The server to client MAC algorithms.</value>
		public string[] ServerToClientMac
		{
			get { return serverToClientMac; }
			private set { serverToClientMac = value; }
		}

		/// <summary>
		/// Gets the supported server host key algorithms.
		/// </summary>
		/// <value>The server host key algorithms.</value>
		public string[] ServerHostKeyAlgorithms
		{
			// Returns the stored array itself, copied from the session's supported public key
			// algorithms when built from session properties.
			get { return serverHostKeyAlgorithms; }
			private set { serverHostKeyAlgorithms = value; }
		}
	}
}
