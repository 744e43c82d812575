namespace Rebex.Net
{
	/// <summary>
	/// Represents the set of connection preferences agreed (or to be agreed)
	/// with the counterparty.
	/// </summary>
	public class HostConnectionPreferences
	{
		/// <summary>
		/// Each direction has its own field because client-to-server and server-to-client
		/// algorithms are agreed separately and can differ.
		/// </summary>
		private string[] _preferredCipherClientToServer;
		private string[] _preferredCipherServerToClient;
		private string[] _preferredKeyExchangeMethods;
		private string[] _preferredMacClientToServer;
		private string[] _preferredMacServerToClient;
		private string[] _preferredCompressionClientToServer;
		private string[] _preferredCompressionServerToClient;
		private string[] _preferredHostKeyAlgorithms;

		/// <summary>
		/// Keeps the caller's arrays by reference with no copy and no null check, so later changes
		/// to those arrays show up here, and a null list stays null.
		/// </summary>
		internal HostConnectionPreferences(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient)
		{
			_preferredKeyExchangeMethods = kexAlgorithms;
			_preferredHostKeyAlgorithms = serverHostKeyAlgorithms;
			_preferredCipherClientToServer = encryptionClientToServer;
			_preferredCipherServerToClient = encryptionServerToClient;
			_preferredMacClientToServer = macClientToServer;
			_preferredMacServerToClient = macServerToClient;
			_preferredCompressionClientToServer = compressionClientToServer;
			_preferredCompressionServerToClient = compressionServerToClient;
		}

		// construct based on agreed values
		internal HostConnectionPreferences(SshTransportInfo transportInfo)
		{
			// Each list is cloned so that later changes to the transport info's arrays do not
			// reach this object. A shallow copy is enough because strings are immutable. Any null
			// array in the transport info throws NullReferenceException here.
			_preferredCompressionClientToServer = (string[])transportInfo.compressionAlgorithmClientToServer.Clone();
			_preferredCompressionServerToClient = (string[])transportInfo.compressionAlgorithmServerToClient.Clone();
			_preferredCipherClientToServer = (string[])transportInfo.encryptionAlgorithmClientToServer.Clone();
			_preferredCipherServerToClient = (string[])transportInfo.encryptionAlgorithmServerToClient.Clone();
			// The agreed values come in as arrays, so each property exposes the agreement as a
			// list, usually of one name, not as a single string.
			_preferredKeyExchangeMethods = (string[])transportInfo.kexAlgorithm.Clone();
			_preferredMacClientToServer = (string[])transportInfo.macAlgorithmClientToServer.Clone();
			_preferredMacServerToClient = (string[])transportInfo.macAlgorithmServerToClient.Clone();
			_preferredHostKeyAlgorithms = (string[])transportInfo.serverHostKeyAlgorithm.Clone();
		}

		/// <summary>
		/// Gets the agreed client-to-server compression method.
		/// </summary>
		/// <value>
		/// Agreed client-to-server compression method.
		/// </value>
		public string[] CompressionMethodClientToServer
		{
			// Returns the stored array itself, not a copy, so a caller that edits its elements
			// changes this object. The same holds for every getter below.
			get
			{
				return _preferredCompressionClientToServer;
			}
			private set
			{
				_preferredCompressionClientToServer = value;
			}
		}

		/// <summary>
		/// Gets the agreed server-to-client compression method.
		/// </summary>
		/// <value>
		/// Agreed server-to-client compression method.
		/// </value>
		public string[] CompressionMethodServerToClient
		{
			get
			{
				return _preferredCompressionServerToClient;
			}
			private set
			{
				_preferredCompressionServerToClient = value;
			}
		}

		/// <summary>
		/// Gets the agreed client-to-server encryption algorithm.
		/// </summary>
		/// <value>
		/// Agreed client-to-server encryption algorithm.
		/// </value>
		public string[] EncryptionAlgorithmClientToServer
		{
			get
			{
				return _preferredCipherClientToServer;
			}
			private set
			{
				_preferredCipherClientToServer = value;
			}
		}

		/// <summary>
		/// Gets the agreed server-to-client encryption algorithm.
		/// </summary>
		/// <value>
		/// Agreed server-to-client encryption algorithm.
		/// </value>
		public string[] EncryptionAlgorithmServerToClient
		{
			get
			{
				return _preferredCipherServerToClient;
			}
			private set
			{
				_preferredCipherServerToClient = value;
			}
		}

		/// <summary>
		/// Gets the agreed key exchange method.
		/// </summary>
		/// <value>
		/// Agreed key exchange method.
		/// </value>
		public string[] KeyExchangeMethod
		{
			get
			{
				return _preferredKeyExchangeMethods;
			}
			private set
			{
				_preferredKeyExchangeMethods = value;
			}
		}

		/// <summary>
		/// Gets the agreed client-to-server MAC algorithm.
		/// </summary>
		/// <value>
		/// Agreed client-to-server MAC algorithm.
		/// </value>
		public string[] MacAlgorithmClientToServer
		{
			get
			{
				return _preferredMacClientToServer;
			}
			private set
			{
				_preferredMacClientToServer = value;
			}
		}

		/// <summary>
		/// Gets the agreed server-to-client MAC algorithm.
		/// </summary>
		/// <value>
		/// Agreed server-to-client MAC algorithm.
		/// </value>
		public string[] MacAlgorithmServerToClient
		{
			get
			{
				return _preferredMacServerToClient;
			}
			private set
			{
				_preferredMacServerToClient = value;
			}
		}

		/// <summary>
		/// Gets agreed server host key algorithms item.
		/// </summary>
		/// <value>
		/// Agreed server host key algorithm.
		/// </value>
		public string[] HostKeyAlgorithms
		{
			get
			{
				return _preferredHostKeyAlgorithms;
			}
			private set
			{
				_preferredHostKeyAlgorithms = value;
			}
		}
	}
}
