namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Provides the algorithm proposals used in a key exchange.
	/// </summary>
	public class KeyDerivationFunctionParameters
	{
		/// <summary>
		/// Keeps the given arrays themselves rather than copies, so later changes the caller makes
		/// to their elements show through these properties. No argument is checked, so a null list
		/// is stored as null.
		/// </summary>
		internal KeyDerivationFunctionParameters(string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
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
		/// Takes a snapshot by cloning each list, so later changes to the handler's arrays do not
		/// reach this object, and changes here do not reach the handler. A shallow copy is enough
		/// because strings are immutable. A null handler, or any null list on it, throws
		/// NullReferenceException.
		/// </summary>
		internal KeyDerivationFunctionParameters(SshHandler handler)
		{
			CompressionClientToServer = (string[])handler.compressionC2S.Clone();
			CompressionServerToClient = (string[])handler.compressionS2C.Clone();

			EncryptionClientToServer = (string[])handler.algorithmC2S.Clone();
			EncryptionServerToClient = (string[])handler.algorithmS2C.Clone();

			KeyExchangeAlgorithms = (string[])handler.kex.Clone();

			MacClientToServer = (string[])handler.macC2S.Clone();
			MacServerToClient = (string[])handler.macS2C.Clone();

			ServerHostKeyAlgorithms = (string[])handler.hostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// Gets compression algorithm proposal for compression from client to server.
		/// </summary>
		/// <returns>
		///   Array of compression algorithm names.
		/// </returns>
		public string[] CompressionClientToServer { get; private set; }

		/// <summary>
		/// Gets compression algorithm proposal for compression from server to client.
		/// </summary>
		/// <returns>
		///   Array of compression algorithm names.
		/// </returns>
		public string[] CompressionServerToClient { get; private set; }

		/// <summary>
		/// Gets a list of encryption algorithms supported for client to server encryption.
		/// </summary>
		/// <returns>
		///   Array of encryption algorithm names.
		/// </returns>
		public string[] EncryptionClientToServer { get; private set; }

		/// <summary>
		/// Gets a list of encryption algorithms supported for server to client encryption.
		/// </summary>
		/// <returns>
		///   Array of encryption algorithm names.
		/// </returns>
		public string[] EncryptionServerToClient { get; private set; }

		/// <summary>
		/// Gets a list of key exchange algorithms supported.
		/// </summary>
		/// <returns>
		///   Array of key exchange algorithm names.
		/// </returns>
		public string[] KeyExchangeAlgorithms { get; private set; }

		/// <summary>
		/// Gets MAC algorithms used for client to Server authentication or integrity.
		/// </summary>
		/// <returns>
		///   Array of MAC algorithm names.
		/// </returns>
		public string[] MacClientToServer { get; private set; }

		/// <summary>
		/// Gets MAC algorithms used for server to client authentication or integrity.
		/// </summary>
		/// <returns>
		///   Array of MAC algorithm names.
		/// </returns>
		public string[] MacServerToClient { get; private set; }

		/// <summary>
		/// Gets a list of host key algorithms supported server side.
		/// </summary>
		/// <returns>
		///   Array of host key algorithm names.
		/// </returns>
		public string[] ServerHostKeyAlgorithms { get; private set; }
	}
}
