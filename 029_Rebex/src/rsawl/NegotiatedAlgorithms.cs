namespace rsawl
{
	/// <summary>The negotiated algorithms for a connected client.</summary>
	public class NegotiatedAlgorithms
	{
		/// <summary>
		/// Each field holds an ordered list of algorithm names; the class never checks them for
		/// null or empty.
		/// </summary>
		private string[] compressionClientToServer;
		private string[] compressionServerToClient;
		private string[] encryptionClientToServer;
		private string[] encryptionServerToClient;
		private string[] keyExchangeAlgorithms;
		private string[] macClientToServer;
		private string[] macServerToClient;
		private string[] serverHostKeyAlgorithms;

		internal NegotiatedAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient,
			string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			// This constructor stores the given arrays as they are, so a caller that changes one
			// afterwards changes what this object reports.
			KeyExchangeAlgorithms = kexAlgorithms;
			ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			EncryptionClientToServer = encryptionClientToServer;
			EncryptionServerToClient = encryptionServerToClient;
			MacClientToServer = macClientToServer;
			MacServerToClient = macServerToClient;
			CompressionClientToServer = compressionClientToServer;
			CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>Constructor.</summary>
		internal NegotiatedAlgorithms(mcggr source)
		{
			// we have to be able to modify negotiated algorithms externally, so lets clone the arrays
			CompressionClientToServer = (string[])source.asdiw.Clone();
			// Array.Clone is a shallow copy, which is enough here because strings are immutable;
			// each property still needs a non-null source array or this throws.
			CompressionServerToClient = (string[])source.jhfaa.Clone();
			EncryptionClientToServer = (string[])source.zaieq.Clone();
			EncryptionServerToClient = (string[])source.uztas.Clone();
			// Copy order does not matter; each property is set from its own field of the source
			// and nothing reads another.
			KeyExchangeAlgorithms = (string[])source.ljrld.Clone();
			MacClientToServer = (string[])source.ieglf.Clone();
			MacServerToClient = (string[])source.yzncd.Clone();
			ServerHostKeyAlgorithms = (string[])source.putez.Clone();
		}


		/// <summary>Gets the list of compression algorithms applied to packets sent by the client to the server.</summary>
		public string[] CompressionClientToServer
		{
			// The getter returns the stored array itself, so callers can change its elements in
			// place even though the setter is private.
			get { return compressionClientToServer; }
			private set { compressionClientToServer = value; }
		}

		/// <summary>Gets the list of compression algorithms applied to packets sent by the server to the client.</summary>
		public string[] CompressionServerToClient
		{
			get { return compressionServerToClient; }
			private set { compressionServerToClient = value; }
		}

		/// <summary>Gets the list of encryption algorithms applied to packets sent by the client to the server.</summary>
		public string[] EncryptionClientToServer
		{
			get { return encryptionClientToServer; }
			private set { encryptionClientToServer = value; }
		}

		/// <summary>Gets the list of encryption algorithms applied to packets sent by the server to the client.</summary>
		public string[] EncryptionServerToClient
		{
			get { return encryptionServerToClient; }
			private set { encryptionServerToClient = value; }
		}

		/// <summary>Gets the list of key exchange methods.</summary>
		public string[] KeyExchangeAlgorithms
		{
			// The key exchange list is stored under this name even though the first constructor
			// takes it as kexAlgorithms.
			get { return keyExchangeAlgorithms; }
			private set { keyExchangeAlgorithms = value; }
		}

		/// <summary>Gets the list of keyed hashing algorithms applied to packets sent by the client to the server.</summary>
		public string[] MacClientToServer
		{
			get { return macClientToServer; }
			private set { macClientToServer = value; }
		}

		/// <summary>Gets the list of keyed hashing algorithms applied to packets sent by the server to the client.</summary>
		public string[] MacServerToClient
		{
			get { return macServerToClient; }
			private set { macServerToClient = value; }
		}

		/// <summary>Gets the list of server host key algorithms.</summary>
		public string[] ServerHostKeyAlgorithms
		{
			get { return serverHostKeyAlgorithms; }
			private set { serverHostKeyAlgorithms = value; }
		}

	}
}
