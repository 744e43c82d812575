namespace ffvwx {
	/// <summary>
	/// Defines algorithms to be used during key exchange and other crypto negotiation.
	/// </summary>
	public class SshAlgorithmSet
	{
		private string[] _compressionClientToServer;

		private string[] _compressionServerToClient;

		private string[] _encryptionClientToServer;

		private string[] _encryptionServerToClient;

		private string[] _kexAlgorithms;

		private string[] _macClientToServer;

		private string[] _macServerToClient;

		private string[] _serverHostKeyAlgorithms;

		/// <summary>
		/// Keeps the given arrays by reference, so later changes the caller makes to them show
		/// through this set. Null entries are stored as they are, with no check.
		/// </summary>
		internal SshAlgorithmSet(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
		{
			kexAlgorithms_ = kexAlgorithms;
			_serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			_encryptionClientToServer = encryptionClientToServer;
			_encryptionServerToClient = encryptionServerToClient;
			_macClientToServer = macClientToServer;
			_macServerToClient = macServerToClient;
			_compressionClientToServer = compressionClientToServer;
			_compressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Copies every list from the received negotiation message, so this set stays fixed even if
		/// the message's arrays are changed or reused later.
		/// </summary>
		internal SshAlgorithmSet(SshKexInitPacket algorithms)
		{
			// Clone makes a shallow copy of each array. If any list in the message is null, this
			// throws NullReferenceException before the set is finished.
			compressionClientToServer = (string[])algorithms.compressionClientToServer.Clone();
			compressionServerToClient = (string[])algorithms.compressionServerToClient.Clone();
			encryptionClientToServer = (string[])algorithms.encryptionClientToServer.Clone();
			encryptionServerToClient = (string[])algorithms.encryptionServerToClient.Clone();
			kexAlgorithms = (string[])algorithms.kexAlgorithms.Clone();
			macClientToServer = (string[])algorithms.macClientToServer.Clone();
			macServerToClient = (string[])algorithms.macServerToClient.Clone();
			serverHostKeyAlgorithms = (string[])algorithms.serverHostKeyAlgorithms.Clone();
		}

		/// <summary>
		/// Write-only route to _kexAlgorithms, used only by the list constructor. It stores to the
		/// same field as the private setter of kexAlgorithms.
		/// </summary>
		private string[] kexAlgorithms_
		{
			set { _kexAlgorithms = value; }
		}

		/// <summary>
		/// Gets an array containing list of compression algorithms
		/// for the client to server direction.
		/// </summary>
		public string[] compressionClientToServer
		{
			// Returns the stored array itself rather than a copy, so callers can change its
			// elements in place even though the setter is private.
			get { return _compressionClientToServer; }
			private set { _compressionClientToServer = value; }
		}

		/// <summary>
		/// Gets an array containing list of compression algorithms
		/// for the server to client direction.
		/// </summary>
		public string[] compressionServerToClient
		{
			get { return _compressionServerToClient; }
			private set { _compressionServerToClient = value; }
		}


		/// <summary>
		/// Gets an array containing list of encryption algorithms
		/// for the client to server direction.
		/// </summary>
		public string[] encryptionClientToServer
		{
			get { return _encryptionClientToServer; }
			private set { _encryptionClientToServer = value; }
		}

		/// <summary>
		/// Gets an array containing list of encryption algorithms
		/// for the server to client direction.
		/// </summary>
		public string[] encryptionServerToClient
		{
			get { return _encryptionServerToClient; }
			private set { _encryptionServerToClient = value; }
		}

		/// <summary>
		/// Gets an array containing list of key exchange algorithms.
		/// </summary>
		public string[] kexAlgorithms
		{
			// Client and server each send this list in order of preference, and the key exchange
			// method is chosen from it.
			get { return _kexAlgorithms; }
			private set { _kexAlgorithms = value; }
		}

		/// <summary>
		/// Gets an array containing list of MAC algorithms
		/// for the client to server direction.
		/// </summary>
		public string[] macClientToServer
		{
			get { return _macClientToServer; }
			private set { _macClientToServer = value; }
		}

		/// <summary>
		/// Gets an array containing list of MAC algorithms
		/// for the server to client direction.
		/// </summary>
		public string[] macServerToClient
		{
			get { return _macServerToClient; }
			private set { _macServerToClient = value; }
		}

		/// <summary>
		/// Gets an array containing list of server host key algorithms.
		/// </summary>
		public string[] serverHostKeyAlgorithms
		{
			get { return _serverHostKeyAlgorithms; }
			private set { _serverHostKeyAlgorithms = value; }
		}
	}
}
