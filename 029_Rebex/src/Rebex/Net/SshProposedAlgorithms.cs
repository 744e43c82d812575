using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Contains a set of algorithms supported by SSH client or SSH server instance.
	/// </summary>
	public class SshProposedAlgorithms
	{
		#region fields

		/// <summary>
		/// Each list is ordered by preference, most preferred name first. Client-to-server and
		/// server-to-client lists are kept apart because each direction negotiates its own cipher,
		/// MAC and compression.
		/// </summary>
		private string[] kexAlgorithms;
		private string[] serverHostKeyAlgorithms;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;

		#endregion

		#region constructors

		/// <summary>
		/// Keeps the given arrays as they are, without copying, so a caller that still holds one of
		/// them and changes an element also changes this proposal. A null argument is stored as
		/// null.
		/// </summary>
		internal SshProposedAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, 
			string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			  this.kexAlgorithms = kexAlgorithms;
			  this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			  this.encryptionClientToServer = encryptionClientToServer;
			  this.encryptionServerToClient = encryptionServerToClient;
			  this.macClientToServer = macClientToServer;
			  this.macServerToClient = macServerToClient;
			  this.compressionClientToServer = compressionClientToServer;
			  this.compressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Copies each list out of the configuration, so later edits to that configuration do not
		/// change this proposal. The copy is shallow, which is enough for arrays of immutable
		/// strings. A null list in the configuration throws NullReferenceException here.
		/// </summary>
		internal SshProposedAlgorithms(SshAlgorithms sshAlgorithms)
		{
			compressionClientToServer = (string[])sshAlgorithms.CompressionClientToServer.Clone();
			compressionServerToClient = (string[])sshAlgorithms.CompressionServerToClient.Clone();
			encryptionClientToServer = (string[])sshAlgorithms.EncryptionClientToServer.Clone();
			encryptionServerToClient = (string[])sshAlgorithms.EncryptionServerToClient.Clone();
			kexAlgorithms = (string[])sshAlgorithms.Kex.Clone();
			macClientToServer = (string[])sshAlgorithms.MacClientToServer.Clone();
			macServerToClient = (string[])sshAlgorithms.MacServerToClient.Clone();
			serverHostKeyAlgorithms = (string[])sshAlgorithms.ServerHostKey.Clone();
		}

		#endregion

		#region public properties

		/// <summary>
		/// Gets the list of compression algorithms that are supported for data sent from the client to the server.
		/// </summary>
		/// <value>
		/// A list of compression algorithm names. The list is ordered by the preference of the algorithms.
		/// </value>
		public string[] CompressionClientToServer
		{
			// Like the other getters, this returns the stored array itself rather than a copy, so
			// element changes made through it are seen by this instance and by anything else
			// sharing the array.
			get { return compressionClientToServer; }
			private set { compressionClientToServer = value; }
		}

		/// <summary>
		/// Gets the list of compression algorithms that are supported for data sent from the server to the client.
		/// </summary>
		/// <value>
		/// A list of compression algorithm names. The list is ordered by the preference of the algorithms.
		/// </value>
		public string[] CompressionServerToClient
		{
			get { return compressionServerToClient; }
			private set { compressionServerToClient = value; }
		}

		/// <summary>
		/// Gets the list of encryption algorithms that are supported for data sent from the client to the server.
		/// </summary>
		/// <value>
		/// A list of encryption algorithm names. The list is ordered by the preference of the algorithms.
		/// </value>
		public string[] EncryptionClientToServer
		{
			get { return encryptionClientToServer; }
			private set { encryptionClientToServer = value; }
		}

		/// <summary>
		/// Gets the list of encryption algorithms that are supported for data sent from the server to the client.
		/// </summary>
		/// <value>
		/// A list of encryption algorithm names. The list is ordered by the preference of the algorithms.
		/// </value>
		public string[] EncryptionServerToClient
		{
			get { return encryptionServerToClient; }
			private set { encryptionServerToClient = value; }
		}

		/// <summary>
		/// Gets the list of key exchange methods that are supported by both ends of the connection, specifically the 
		/// client and the server.
		/// </summary>
		/// <value>
		/// A list of key key exchange method names. The list is ordered by the preference of the methods.
		/// </value>
		public string[] KexAlgorithms
		{
			// These are the key exchange method names this end offers, in the same preference
			// order as the other lists.
			get { return kexAlgorithms; }
			private set { kexAlgorithms = value; }
		}

		/// <summary>
		/// Gets the list of Message Authentication Code (MAC) algorithms that are supported for data sent from the client to the server.
		/// </summary>
		/// <value>
		/// A list of Message Authentication Code (MAC) algorithm names. The list is ordered by the preference of the algorithms.
		/// </value>
		public string[] MacClientToServer
		{
			get { return macClientToServer; }
			private set { macClientToServer = value; }
		}

		/// <summary>
		/// Gets the list of Message Authentication Code (MAC) algorithms that are supported for data sent from the server to the client.
		/// </summary>
		/// <value>
		/// A list of Message Authentication Code (MAC) algorithm names. The list is ordered by the preference of the algorithms.
		/// </value>
		public string[] MacServerToClient
		{
			get { return macServerToClient; }
			private set { macServerToClient = value; }
		}

		/// <summary>
		/// Gets the list of public key algorithms that are supported by both ends of the connection, specifically the 
		/// client and the server.
		/// </summary>
		/// <value>
		/// A list of public key algorithm names. The list is ordered by the preference of the algorithms.
		/// </value>
		public string[] ServerHostKeyAlgorithms
		{
			get { return serverHostKeyAlgorithms; }
			private set { serverHostKeyAlgorithms = value; }
		}

		#endregion
	}
}
