using System;

namespace Rebex.Net
{
	/// <summary>
	/// Provides storage for the SSH algorithm lists (key exchange, host key, encryption, MAC and compression).
	/// </summary>
	[Serializable]
	public class SshSpeedTestResults
	{
		/// <summary>
		/// Stores the given arrays by reference, without copying, so later changes by the caller to
		/// any of them show through these properties. Null arrays are kept as null.
		/// </summary>
		internal SshSpeedTestResults(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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

		/// <summary>
		/// Copies each list from the settings object so that later edits to those settings do not
		/// alter this snapshot. Each settings list must be non-null, or Clone throws.
		/// </summary>
		internal SshSpeedTestResults(SshParameters parameters)
		{
			// Clone makes a shallow copy, but the strings themselves are immutable, so the copy is
			// fully independent of the source array.
			CompressionClientToServer = (string[])parameters.ClientCompressionAlgorithms.Clone();
			CompressionServerToClient = (string[])parameters.ServerCompressionAlgorithms.Clone();
			EncryptionClientToServer = (string[])parameters.ClientCryptoAlgorithms.Clone();
			EncryptionServerToClient = (string[])parameters.ServerCryptoAlgorithms.Clone();
			// Only the client key exchange list is read from the settings. There is no separate
			// server-side key exchange or host key list here.
			KeyExchangeAlgorithms = (string[])parameters.ClientKeyExchangeAlgorithms.Clone();
			MacClientToServer = (string[])parameters.ClientMacAlgorithms.Clone();
			MacServerToClient = (string[])parameters.ServerMacAlgorithms.Clone();
			ServerHostKeyAlgorithms = (string[])parameters.ServerHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// A list of compression algorithms for the client-to-server direction.
		/// </summary>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// A list of compression algorithms for the server-to-client direction.
		/// </summary>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// A list of encryption ciphers for the client-to-server direction.
		/// </summary>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// A list of encryption ciphers for the server-to-client direction.
		/// </summary>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// A list of key exchange algorithms.
		/// </summary>
		public string[] KeyExchangeAlgorithms { get; private set; }

		/// <summary>
		/// A list of MAC algorithms for the client-to-server direction.
		/// </summary>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// A list of MAC algorithms for the server-to-client direction.
		/// </summary>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// A list of server host key algorithms.
		/// </summary>
		public string[] ServerHostKeyAlgorithms { get; private set; }
	}
}
