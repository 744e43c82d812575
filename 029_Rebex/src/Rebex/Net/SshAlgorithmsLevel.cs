using System;

namespace Rebex.Net
{
	/// <summary>
	/// Lists of algorithms used by an SSH connection.
	/// </summary>
	[Serializable]
	public class SshAlgorithmsLevel
	{
		/// <summary>
		/// Each array keeps the order it was given or parsed in, and no duplicates are removed.
		/// Because the class is marked Serializable, these private fields are what gets serialized.
		/// </summary>
		private string[] kexAlgorithms;
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] serverHostKeyAlgorithms;

		/// <summary>
		/// Initializes a new instance of the <see cref="SshAlgorithmsLevel"/> class.
		/// </summary>
		internal SshAlgorithmsLevel(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
		{
			// The arrays are stored as given, not copied, so the caller must not change them after
			// passing them in. Null lists are accepted here unchecked.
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
		/// Each list is cloned, so later changes to the parser's arrays do not reach this instance.
		/// A shallow copy is enough because strings are immutable. If any parser list is null,
		/// calling Clone throws a NullReferenceException, so every list must be present.
		/// </summary>
		internal SshAlgorithmsLevel(AlgsParser k)
		{
			this.compressionClientToServer = (string[])k.CompressionClientToServer.Clone();
			this.compressionServerToClient = (string[])k.CompressionServerToClient.Clone();
			this.encryptionClientToServer = (string[])k.EncryptionClientToServer.Clone();
			this.encryptionServerToClient = (string[])k.EncryptionServerToClient.Clone();
			this.kexAlgorithms = (string[])k.KexAlgorithms.Clone();
			this.macClientToServer = (string[])k.MacClientToServer.Clone();
			this.macServerToClient = (string[])k.MacServerToClient.Clone();
			this.serverHostKeyAlgorithms = (string[])k.ServerHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// Gets the list of algorithms for compression of client to server messages.
		/// </summary>
		/// <value>The compression.</value>
		public string[] CompressionClientToServer
		{
			get
			{
				return this.compressionClientToServer;
			}
			// The setter is private, so the array reference is fixed after construction. Outside
			// code can only read it.
			private set
			{
				this.compressionClientToServer = value;
			}
		}

		/// <summary>
		/// Gets the list of algorithms for compression of server to client messages.
		/// </summary>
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
		/// Gets the list of algorithms for encryption of client to server messages.
		/// </summary>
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
		/// Gets the list of algorithms for encryption of server to client messages.
		/// </summary>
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
		/// Gets the list of alorithms for computing key exchange.
		/// </summary>
		public string[] KexAlgorithms
		{
			// The key exchange list covers both directions, so it has no client-to-server or
			// server-to-client pair.
			get
			{
				return this.kexAlgorithms;
			}
			private set
			{
				this.kexAlgorithms = value;
			}
		}

		/// <summary>
		/// Gets the list of algorithms for computing MAC of client to server messages.
		/// </summary>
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
		/// Gets the list of algorithms for computing MAC of server to client messages.
		/// </summary>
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
		/// Gets the list of algorithms for computing of signature,
		/// by which a server proves it's identity.
		/// </summary>
		public string[] ServerHostKeyAlgorithms
		{
			// The host key list also covers both directions, like the key exchange list.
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
