/*
 * Holds algorithm name lists for a negotiation, one string array per category and direction: key
 * exchange, host key, and encryption, MAC and compression, each both client-to-server and
 * server-to-client. Both constructors fill all eight arrays through private setters, so outside
 * code cannot swap in other arrays. The getters return the stored arrays themselves, so editing an
 * element changes what this instance reports.
 */
namespace uvvnq
{
	public class NegotiationAlgorithms
	{
		private string[] compressionClientToServer;

		private string[] compressionServerToClient;

		private string[] encryptionClientToServer;

		private string[] encryptionServerToClient;

		private string[] keyExchange;

		private string[] macClientToServer;

		private string[] macServerToClient;

		private string[] hostKey;

		/// <summary>
		/// Stores the given array references as they are, with no copy and no null check, so the
		/// caller's later edits to these arrays show through this instance.
		/// </summary>
		internal NegotiationAlgorithms(System.String[] keyExchangeAlgorithms, System.String[] hostKeyAlgorithms, System.String[] encryptionClientToServerAlgorithms, System.String[] encryptionServerToClientAlgorithms, System.String[] macClientToServerAlgorithms, System.String[] macServerToClientAlgorithms, System.String[] compressionClientToServerAlgorithms, System.String[] compressionServerToClientAlgorithms)
		{
			KeyExchange = keyExchangeAlgorithms;
			HostKey = hostKeyAlgorithms;
			EncryptionClientToServer = encryptionClientToServerAlgorithms;
			EncryptionServerToClient = encryptionServerToClientAlgorithms;
			MacClientToServer = macClientToServerAlgorithms;
			MacServerToClient = macServerToClientAlgorithms;
			CompressionClientToServer = compressionClientToServerAlgorithms;
			CompressionServerToClient = compressionServerToClientAlgorithms;
		}

		/// <summary>
		/// Each array is cloned as a shallow copy, which is enough because strings are immutable,
		/// so later edits to the source's arrays do not reach this instance; a null array on the
		/// source throws NullReferenceException here.
		/// </summary>
		internal NegotiationAlgorithms(uvvnq.hvjso source)
		{
			CompressionClientToServer = (string[])source.ojwjz.Clone();
			CompressionServerToClient = (string[])source.evzhd.Clone();
			EncryptionClientToServer = (string[])source.plalb.Clone();
			EncryptionServerToClient = (string[])source.xavyp.Clone();
			KeyExchange = (string[])source.ouzev.Clone();
			MacClientToServer = (string[])source.azlew.Clone();
			MacServerToClient = (string[])source.kcemz.Clone();
			HostKey = (string[])source.ixpms.Clone();
		}

		/// <summary>
		/// All eight properties share this pattern: a public getter returning the field and a
		/// private setter that only the constructors call.
		/// </summary>
		public string[] CompressionClientToServer
		{
			get
			{
				return this.compressionClientToServer;
			}

			private set
			{
				this.compressionClientToServer = value;
			}
		}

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

		public string[] KeyExchange
		{
			get
			{
				return this.keyExchange;
			}

			private set
			{
				this.keyExchange = value;
			}
		}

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

		public string[] HostKey
		{
			get
			{
				return this.hostKey;
			}

			private set
			{
				this.hostKey = value;
			}
		}
	}
}
