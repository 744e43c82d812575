/*
 * Holds the eight SSH algorithm name lists that make up one negotiation proposal: key exchange,
 * server host key, and encryption, MAC and compression for each direction. Instances are filled
 * only by the internal constructors, and the private setters keep outside code from replacing a
 * list. The getters return the stored arrays themselves, so a caller's change to an element is
 * seen by the instance.
 */
namespace noodg
{
	/// <summary>
	/// Serialization stores the eight private fields below, since the properties add no state of
	/// their own.
	/// </summary>
	[System.Serializable]
	public class SshAlgorithmProposal
	{
		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] encryptionClientToServer;

		private string[] encryptionServerToClient;

		private string[] kexAlgorithms;

		private string[] macClientToServer;

		private string[] macServerToClient;

		private string[] serverHostKeyAlgorithms;

		public string[] CompressionClientToServer
		{
			get
			{
				return compressionClientToServer;
			}
			private set
			{
				compressionClientToServer = value;
			}
		}

		public string[] CompressionServerToClient
		{
			get
			{
				return compressionServerToClient;
			}
			private set
			{
				compressionServerToClient = value;
			}
		}

		public string[] EncryptionClientToServer
		{
			get
			{
				return encryptionClientToServer;
			}
			private set
			{
				encryptionClientToServer = value;
			}
		}

		public string[] EncryptionServerToClient
		{
			get
			{
				return encryptionServerToClient;
			}
			private set
			{
				encryptionServerToClient = value;
			}
		}

		public string[] KexAlgorithms
		{
			get
			{
				return kexAlgorithms;
			}
			private set
			{
				kexAlgorithms = value;
			}
		}

		public string[] MacClientToServer
		{
			get
			{
				return macClientToServer;
			}
			private set
			{
				macClientToServer = value;
			}
		}

		public string[] MacServerToClient
		{
			get
			{
				return macServerToClient;
			}
			private set
			{
				macServerToClient = value;
			}
		}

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
		/// Keeps the caller's arrays as given, with no copy, so later edits to them show through
		/// the properties; null lists are accepted and stored as null.
		/// </summary>
		internal SshAlgorithmProposal(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			KexAlgorithms = kexAlgorithms;
			ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
			EncryptionClientToServer = encryptionClientToServer;
			EncryptionServerToClient = encryptionServerToClient;
			MacClientToServer = macClientToServer;
			MacServerToClient = macServerToClient;
			CompressionClientToServer = compressionClientToServer;
			CompressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Each list is cloned, so edits to the source's arrays after construction don't reach this
		/// instance. The clone is shallow, which is enough because strings are immutable. A null
		/// source or list throws NullReferenceException.
		/// </summary>
		internal SshAlgorithmProposal(abvkc source)
		{
			CompressionClientToServer = (string[])source.ryuxc.Clone();
			CompressionServerToClient = (string[])source.tlpuq.Clone();
			EncryptionClientToServer = (string[])source.cnljo.Clone();
			EncryptionServerToClient = (string[])source.swsgg.Clone();
			KexAlgorithms = (string[])source.wjlzm.Clone();
			MacClientToServer = (string[])source.thsfl.Clone();
			MacServerToClient = (string[])source.vdbtu.Clone();
			ServerHostKeyAlgorithms = (string[])source.xcwgx.Clone();
		}
	}
}
