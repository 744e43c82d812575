namespace Rebex.Net
{
	/// <summary>
	/// Contains SSH algorithm names supported by the client or server.
	/// </summary>
	public class SshAlgorithmCollection
	{
		/// <summary>
		/// readonly only fixes which array each field refers to. The elements stay writable through
		/// the properties.
		/// </summary>
		private readonly string[] _cliCompAlgs;
		private readonly string[] _supCompAlgs;
		private readonly string[] _cliCryptAlgs;
		private readonly string[] _supCryptAlgs;
		private readonly string[] _cliKeyExAlgs;
		private readonly string[] _cliMacAlgs;
		private readonly string[] _supMacAlgs;
		private readonly string[] _supKeyAlgs;

		/// <summary>
		/// Initializes a new instance of the <see cref="SshAlgorithmCollection"/> class.
		/// </summary>
		/// <param name="kexAlgorithms"><see cref="KexAlgorithms"/> collection to initialize with.</param>
		/// <param name="serverHostKeyAlgorithms"><see cref="ServerHostKeyAlgorithms"/> collection to initialize with.</param>
		/// <param name="encryptionClientToServer"><see cref="EncryptionClientToServer"/> collection to initialize with.</param>
		/// <param name="encryptionServerToClient"><see cref="EncryptionServerToClient"/> collection to initialize with.</param>
		/// <param name="macClientToServer"><see cref="MacClientToServer"/> collection to initialize with.</param>
		/// <param name="macServerToClient"><see cref="MacServerToClient"/> collection to initialize with.</param>
		/// <param name="compressionClientToServer"><see cref="CompressionClientToServer"/> collection to initialize with.</param>
		/// <param name="compressionServerToClient"><see cref="CompressionServerToClient"/> collection to initialize with.</param>
		internal SshAlgorithmCollection(string[] kexAlgorithms,
		   string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient,
		   string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer,
		   string[] compressionServerToClient)
		{
			// The arrays are stored as given, not copied, so the caller and this collection share
			// them. Any later change the caller makes to an element shows through the properties.
			// Null arrays are accepted, and the matching property then returns null.
			_cliKeyExAlgs = kexAlgorithms;
			_supKeyAlgs = serverHostKeyAlgorithms;

			_cliCryptAlgs = encryptionClientToServer;
			_supCryptAlgs = encryptionServerToClient;

			_cliMacAlgs = macClientToServer;
			_supMacAlgs = macServerToClient;

			_cliCompAlgs = compressionClientToServer;
			_supCompAlgs = compressionServerToClient;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SshAlgorithmCollection"/> class.
		/// </summary>
		/// <param name="ssh"><see cref="SshContextBase"/> object to get algorithm arrays from.</param>
		internal SshAlgorithmCollection(SshContextBase ssh)
		{
			// Each array is cloned so that later changes to the context's arrays do not show
			// through this collection. Clone is shallow, which is enough for string elements. A
			// null ssh, or any null array on it, throws NullReferenceException here.
			_cliCompAlgs = (string[])ssh.cliCmprAlgs.Clone();
			_supCompAlgs = (string[])ssh.supCmprAlgs.Clone();
			_cliCryptAlgs = (string[])ssh.cliCryptAlgs.Clone();
			_supCryptAlgs = (string[])ssh.supCryptAlgs.Clone();
			_cliKeyExAlgs = (string[])ssh.cliKeyExAlgs.Clone();
			_cliMacAlgs = (string[])ssh.cliMacAlgs.Clone();
			_supMacAlgs = (string[])ssh.supMacAlgs.Clone();
			_supKeyAlgs = (string[])ssh.supKeyAlgs.Clone();
		}

		/// <summary>
		/// Gets the available compression client to server algorithms.
		/// </summary>
		/// <value>The available compression client to server algorithms.</value>
		public string[] CompressionClientToServer
		{
			// This returns the stored array itself, not a copy. A caller that writes an element
			// changes this collection and any array it shares. The same holds for every property
			// below.
			get { return _cliCompAlgs; }
		}

		/// <summary>
		/// Gets the available compression server to client algorithms.
		/// </summary>
		/// <value>The available compression server to client algorithms.</value>
		public string[] CompressionServerToClient
		{
			get { return _supCompAlgs; }
		}

		/// <summary>
		/// Gets the available encryption client to server algorithms.
		/// </summary>
		/// <value>The available encryption client to server algorithms.</value>
		public string[] EncryptionClientToServer
		{
			get { return _cliCryptAlgs; }
		}

		/// <summary>
		/// Gets the available encryption server to client algorithms.
		/// </summary>
		/// <value>The available encryption server to client algorithms.</value>
		public string[] EncryptionServerToClient
		{
			get { return _supCryptAlgs; }
		}

		/// <summary>
		/// Gets the available key exchange algorithms.
		/// </summary>
		/// <value>The available key exchange algorithms.</value>
		public string[] KexAlgorithms
		{
			// The key exchange list is kept in a cli-prefixed field, and the host key list in a
			// sup-prefixed field. For the other pairs, the cli prefix holds the client-to-server
			// list and the sup prefix holds the server-to-client list.
			get { return _cliKeyExAlgs; }
		}

		/// <summary>
		/// Gets the available MAC client to server algorithms.
		/// </summary>
		/// <value>The available MAC client to server algorithms.</value>
		public string[] MacClientToServer
		{
			get { return _cliMacAlgs; }
		}

		/// <summary>
		/// Gets the available MAC server to client algorithms.
		/// </summary>
		/// <value>The available MAC server to client algorithms.</value>
		public string[] MacServerToClient
		{
			get { return _supMacAlgs; }
		}

		/// <summary>
		/// Gets the available server host key algorithms.
		/// </summary>
		/// <value>The available server host key algorithms.</value>
		public string[] ServerHostKeyAlgorithms
		{
			get { return _supKeyAlgs; }
		}
	}
}
