/*
 * Holds the eight lists of SSH algorithm names, one for each negotiated category and, where the
 * category has one, each direction. Both internal constructors set the properties, and nothing
 * else can, because every setter is private. The first constructor keeps the arrays it is given.
 * The second makes its own copies from an SshAlgorithmsInternal instance.
 */
namespace Rebex.Net
{
	/// <summary>
	/// SSH algorithm collection. 
	/// </summary>
	[System.Serializable]
#pragma warning disable SA1402 // File may only contain a single class.
	public class SshAlgorithms
#pragma warning restore SA1402 // File may only contain a single class.
	{
		/// <summary>
		/// Stores each array reference as given, with no copying or null check. The caller and this
		/// object share the arrays, so later edits to them show up here.
		/// </summary>
		internal SshAlgorithms(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
		{
			this.KeyExchange = kexAlgorithms;
			this.ServerHostKey = serverHostKeyAlgorithms;
			this.EncryptionClientServer = encryptionClientToServer;
			this.EncryptionServerClient = encryptionServerToClient;
			this.MacClientServer = macClientToServer;
			this.MacServerClient = macServerToClient;
			this.CompressionClientServer = compressionClientToServer;
			this.CompressionServerClient = compressionServerToClient;
		}

		/// <summary>
		/// Takes a shallow Clone of each source array, so later changes to the internal arrays do
		/// not reach this object. A null array in algos throws NullReferenceException.
		/// </summary>
		internal SshAlgorithms(SshAlgorithmsInternal algos)
		{
			this.CompressionClientServer = (string[])algos.CompressionClientToServer.Clone();
			this.CompressionServerClient = (string[])algos.CompressionServerToClient.Clone();
			this.EncryptionClientServer = (string[])algos.EncryptionClientToServer.Clone();
			this.EncryptionServerClient = (string[])algos.EncryptionServerToClient.Clone();
			this.KeyExchange = (string[])algos.KexAlgorithms.Clone();
			this.MacClientServer = (string[])algos.MacClientToServer.Clone();
			this.MacServerClient = (string[])algos.MacServerToClient.Clone();
			this.ServerHostKey = (string[])algos.ServerHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// Client-to-server compression algorithms.
		/// </summary>
		public string[] CompressionClientServer { get; private set; }

		/// <summary>
		/// Server-to-client compression algorithms.
		/// </summary>
		public string[] CompressionServerClient { get; private set; }

		/// <summary>
		/// Client-to-server encryption algorithms.
		/// </summary>
		public string[] EncryptionClientServer { get; private set; }

		/// <summary>
		/// Server-to-client encryption algorithms.
		/// </summary>
		public string[] EncryptionServerClient { get; private set; }

		/// <summary>
		/// Key exchange algorithms.
		/// </summary>
		public string[] KeyExchange { get; private set; }

		/// <summary>
		/// Client-to-server MAC algorithms.
		/// </summary>
		public string[] MacClientServer { get; private set; }

		/// <summary>
		/// Server-to-client MAC algorithms.
		/// </summary>
		public string[] MacServerClient { get; private set; }

		/// <summary>
		/// Server host key algorithms.
		/// </summary>
		public string[] ServerHostKey { get; private set; }
	}
}
