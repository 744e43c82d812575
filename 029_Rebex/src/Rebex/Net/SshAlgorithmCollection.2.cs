namespace Rebex.Net
{
	/// <summary>
	/// Represents lists of SSH algorithms.
	/// </summary>
	public class SshAlgorithmCollection
	{
		#region data members
		/// <summary>
		/// Each array holds algorithm names for one negotiation category; the constructors are the
		/// only places all eight are assigned together.
		/// </summary>
		private string[] m_compressionClientToServer;
		private string[] m_compressionServerToClient;
		private string[] m_encryptionClientToServer;
		private string[] m_encryptionServerToClient;
		private string[] m_kexAlgorithms;
		private string[] m_macClientToServer;
		private string[] m_macServerToClient;
		private string[] m_serverHostKeyAlgorithms;

		/// <summary>
		/// Stores the given arrays by reference without copying or null checks, so later changes a
		/// caller makes to them show through this instance's properties.
		/// </summary>
		internal SshAlgorithmCollection(
			string[] kexAlgorithms,
			string[] serverHostKeyAlgorithms,
			string[] encryptionClientToServer,
			string[] encryptionServerToClient,
			string[] macClientToServer,
			string[] macServerToClient,
			string[] compressionClientToServer,
			string[] compressionServerToClient
			)
		{
			m_kexAlgorithms = kexAlgorithms;
			m_serverHostKeyAlgorithms = serverHostKeyAlgorithms;
			m_encryptionClientToServer = encryptionClientToServer;
			m_encryptionServerToClient = encryptionServerToClient;
			m_macClientToServer = macClientToServer;
			m_macServerToClient = macServerToClient;
			m_compressionClientToServer = compressionClientToServer;
			m_compressionServerToClient = compressionServerToClient;
		}

		/// <summary>
		/// Copy constructor: each list is cloned so this instance and the source never share
		/// arrays. A null list in the source throws NullReferenceException here.
		/// </summary>
		internal SshAlgorithmCollection(AlgorithmsCollection ac)
		{
			// Clone is shallow, but strings are immutable, so the copy is fully independent of the
			// source.
			m_compressionClientToServer = (string[])ac.m_compressionClientToServer.Clone();
			m_compressionServerToClient = (string[])ac.m_compressionServerToClient.Clone();
			m_encryptionClientToServer = (string[])ac.m_encryptionClientToServer.Clone();
			m_encryptionServerToClient = (string[])ac.m_encryptionServerToClient.Clone();
			m_kexAlgorithms = (string[])ac.m_kexAlgorithms.Clone();
			m_macClientToServer = (string[])ac.m_macClientToServer.Clone();
			m_macServerToClient = (string[])ac.m_macServerToClient.Clone();
			m_serverHostKeyAlgorithms = (string[])ac.m_serverHostKeyAlgorithms.Clone();
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets a list of available compression algorithms from client to server.
		/// </summary>
		public string[] CompressionClientToServer
		{
			// Returns the stored array itself, so a caller can change its elements in place even
			// though the setter is private; the other properties behave the same way.
			get { return m_compressionClientToServer; }
			private set { m_compressionClientToServer = value; }
		}

		/// <summary>
		/// Gets a list of available compression algorithms from server to client.
		/// </summary>
		public string[] CompressionServerToClient
		{
			get { return m_compressionServerToClient; }
			private set { m_compressionServerToClient = value; }
		}

		/// <summary>
		/// Gets a list of available encryption algorithms from client to server.
		/// </summary>
		public string[] EncryptionClientToServer
		{
			get { return m_encryptionClientToServer; }
			private set { m_encryptionClientToServer = value; }
		}

		/// <summary>
		/// Gets a list of available encryption algorithms from server to client.
		/// </summary>
		public string[] EncryptionServerToClient
		{
			get { return m_encryptionServerToClient; }
			private set { m_encryptionServerToClient = value; }
		}

		/// <summary>
		/// Gets a list of available key exchange algorithms.
		/// </summary>
		public string[] KexAlgorithms
		{
			get { return m_kexAlgorithms; }
			private set { m_kexAlgorithms = value; }
		}

		/// <summary>
		/// Gets a list of available message authentication algorithms from client to server.
		/// </summary>
		public string[] MacClientToServer
		{
			get { return m_macClientToServer; }
			private set { m_macClientToServer = value; }
		}

		/// <summary>
		/// Gets a list of available message authentication algorithms from server to client.
		/// </summary>
		public string[] MacServerToClient
		{
			get { return m_macServerToClient; }
			private set { m_macServerToClient = value; }
		}

		/// <summary>
		/// Gets a list of available server host key algorithms.
		/// </summary>
		public string[] ServerHostKeyAlgorithms
		{
			get { return m_serverHostKeyAlgorithms; }
			private set { m_serverHostKeyAlgorithms = value; }
		}
		#endregion
	}
}
