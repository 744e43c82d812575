using System.Linq;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Represents algorithms supported by SSH protocol.
	/// </summary>
	public class SshAlgorithmSupport
	{
		/// <summary>
		/// One array per algorithm list. The private setters run only in the two constructors, so
		/// after construction no array is replaced, though its elements can still change.
		/// </summary>
		string[] kexAlgorithms;
		string[] serverHostKeyAlgorithms;
		string[] encryptionClientToServer;
		string[] encryptionServerToClient;
		string[] macClientToServer;
		string[] macServerToClient;
		string[] compressionClientToServer;
		string[] compressionServerToClient;

		/// <summary>
		/// Stores the given arrays as they are, with no copy and no null check. Whoever passes them
		/// still holds the same arrays, and changes they make show through the getters.
		/// </summary>
		internal SshAlgorithmSupport(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
		{
			this.KexAlgorithms = kexAlgorithms;
			this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			this.EncryptionClientToServer = encryptionClientToServer;
			this.EncryptionServerToClient = encryptionServerToClient;
			this.MacClientToServer = macClientToServer;
			this.MacServerToClient = macServerToClient;
			this.CompressionClientToServer = compressionClientToServer;
			this.CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Copies each array out of the connection settings, so later edits to those settings leave
		/// this set unchanged. A null array in the settings makes Clone throw
		/// NullReferenceException, so every array of the settings must be set before this runs.
		/// </summary>
		internal SshAlgorithmSupport(SshParameters parameters)
		{
			// Two-way lists (encryption, MAC, compression) are copied one array per direction, so
			// the client-to-server and server-to-client copies never share an array.
			this.CompressionClientToServer = (string[])parameters.CompressionClientToServer.Clone();
			this.CompressionServerToClient = (string[])parameters.CompressionServerToClient.Clone();
			this.EncryptionClientToServer = (string[])parameters.EncryptionClientToServer.Clone();
			this.EncryptionServerToClient = (string[])parameters.EncryptionServerToClient.Clone();
			this.KexAlgorithms = (string[])parameters.KexAlgorithms.Clone();
			this.MacClientToServer = (string[])parameters.MacClientToServer.Clone();
			this.MacServerToClient = (string[])parameters.MacServerToClient.Clone();
			this.ServerHostKeyAlgorithms = (string[])parameters.ServerHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// Gets a collection of supported client-to-server compression algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the compression algorithms supported for data sent from client to server.</returns>
		public string[] CompressionClientToServer
		{
			// Every getter hands out the stored array itself, not a copy. A caller that changes an
			// element changes this set, and for the constructor that takes arrays directly, the
			// caller's array too.
			get { return this.compressionClientToServer; }
			private set { this.compressionClientToServer = value; }
		}

		/// <summary>
		/// Gets a collection of supported server-to-client compression algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the compression algorithms supported for data sent from server to client.</returns>
		public string[] CompressionServerToClient
		{
			get { return this.compressionServerToClient; }
			private set { this.compressionServerToClient = value; }
		}

		/// <summary>
		/// Gets a collection of supported client-to-server encryption algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the encryption algorithms supported for data sent from client to server.</returns>
		public string[] EncryptionClientToServer
		{
			get { return this.encryptionClientToServer; }
			private set { this.encryptionClientToServer = value; }
		}

		/// <summary>
		/// Gets a collection of supported server-to-client encryption algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the encryption algorithms supported for data sent from server to client.</returns>
		public string[] EncryptionServerToClient
		{
			get { return this.encryptionServerToClient; }
			private set { this.encryptionServerToClient = value; }
		}

		/// <summary>
		/// Gets a collection of supported key exchange algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the key exchange algorithms supported by the client.</returns>
		public string[] KexAlgorithms
		{
			get { return this.kexAlgorithms; }
			private set { this.kexAlgorithms = value; }
		}

		/// <summary>
		/// Gets a collection of supported client-to-server MAC algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the MAC algorithms supported for data sent from client to server.</returns>
		public string[] MacClientToServer
		{
			get { return this.macClientToServer; }
			private set { this.macClientToServer = value; }
		}

		/// <summary>
		/// Gets a collection of supported server-to-client MAC algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the MAC algorithms supported for data sent from server to client.</returns>
		public string[] MacServerToClient
		{
			get { return this.macServerToClient; }
			private set { this.macServerToClient = value; }
		}

		/// <summary>
		/// Gets a collection of supported server host key algorithms.
		/// </summary>
		/// <returns>A collection of string identifying the signature algorithms used for server identification.</returns>
		public string[] ServerHostKeyAlgorithms
		{
			get { return this.serverHostKeyAlgorithms; }
			private set { this.serverHostKeyAlgorithms = value; }
		}
	}
}
