using Rebex;

namespace Rebex.Net;

/// <summary>
/// A cryptographic configuration of an SSH connection, i.e. which specific cryptographic algorithms will be used
/// by the connection.
/// </summary>
public class SshAlgorithms
{
	/// <summary>
	/// Client-to-server lists are exposed as Output and server-to-client lists as Input, which fits
	/// the client's side of the connection.
	/// </summary>
	string[] _keyExchangeAlgorithms;
	string[] _compressionClientToServer;
	string[] _compressionServerToClient;
	string[] _encryptionClientToServer;
	string[] _encryptionServerToClient;
	string[] _serverHostKeyAlgorithms;
	string[] _macClientToServer;
	string[] _macServerToClient;

	/// <summary>
	/// The arrays are stored as given, without copying or null checks, so the caller keeps shared
	/// ownership: changing an element afterwards changes what this instance reports.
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
		_keyExchangeAlgorithms = kexAlgorithms;
		_serverHostKeyAlgorithms = serverHostKeyAlgorithms;
		_encryptionClientToServer = encryptionClientToServer;
		_encryptionServerToClient = encryptionServerToClient;
		_macClientToServer = macClientToServer;
		_macServerToClient = macServerToClient;
		_compressionClientToServer = compressionClientToServer;
		_compressionServerToClient = compressionServerToClient;
	}

	/// <summary>
	/// All eight source arrays must be non-null, since cloning a null array throws and leaves no
	/// instance built.
	/// </summary>
	internal SshAlgorithms(SshPortForwardingBaseStream ssh)
	{
		// Each array is cloned so that later changes to the connection's own lists do not show
		// through this snapshot, and edits to this snapshot's arrays do not reach the connection.
		_compressionClientToServer = (string[])ssh._compressionAlgorithmsClientToServer.Clone();
		_compressionServerToClient = (string[])ssh._compressionAlgorithmsServerToClient.Clone();
		_encryptionClientToServer = (string[])ssh._encryptionAlgorithmsClientToServer.Clone();
		_encryptionServerToClient = (string[])ssh._encryptionAlgorithmsServerToClient.Clone();
		_keyExchangeAlgorithms = (string[])ssh._keyExchangeAlgorithms.Clone();
		_macClientToServer = (string[])ssh._macAlgorithmsClientToServer.Clone();
		_macServerToClient = (string[])ssh._macAlgorithmsServerToClient.Clone();
		_serverHostKeyAlgorithms = (string[])ssh._serverHostKeyAlgorithms.Clone();
	}


	/// <summary>
	/// Gets the list of supported compression algorithms for the connection, in client-to-server direction.
	/// </summary>
	public string[] OutputCompressionList
	{
		// The getter returns the stored array itself rather than a copy, so a caller can alter its
		// elements; this holds for every list property here.
		get => _compressionClientToServer;
		// The private setters are never called within this class; all assignment goes through the
		// constructors.
		private set => _compressionClientToServer = value;
	}

	/// <summary>
	/// Gets the list of supported compression algorithms for the connection, in server-to-client direction.
	/// </summary>
	public string[] InputCompressionList
	{
		get => _compressionServerToClient;
		private set => _compressionServerToClient = value;
	}

	/// <summary>
	/// Gets the list of supported encryption algorithms for the connection, in client-to-server direction.
	/// </summary>
	public string[] OutputEncryptionList
	{
		get => _encryptionClientToServer;
		private set => _encryptionClientToServer = value;
	}

	/// <summary>
	/// Gets the list of supported encryption algorithms for the connection, in server-to-client direction.
	/// </summary>
	public string[] InputEncryptionList
	{
		get => _encryptionServerToClient;
		private set => _encryptionServerToClient = value;
	}

	/// <summary>
	/// Gets the list of supported key exchange algorithms for the connection.
	/// </summary>
	public string[] KeyExchangeList
	{
		get => _keyExchangeAlgorithms;
		private set => _keyExchangeAlgorithms = value;
	}

	/// <summary>
	/// Gets the list of supported algorithms for message integrity verification for the connection, in client-to-server direction.
	/// </summary>
	public string[] OutputIntegrityList
	{
		get => _macClientToServer;
		private set => _macClientToServer = value;
	}

	/// <summary>
	/// Gets the list of supported algorithms for message integrity verification for the connection, in server-to-client direction.
	/// </summary>
	public string[] InputIntegrityList
	{
		get => _macServerToClient;
		private set => _macServerToClient = value;
	}

	/// <summary>
	/// Gets the list of supported host key algorithms for the connection.
	/// </summary>
	public string[] ServerHostKeyList
	{
		get => _serverHostKeyAlgorithms;
		private set => _serverHostKeyAlgorithms = value;
	}


}
